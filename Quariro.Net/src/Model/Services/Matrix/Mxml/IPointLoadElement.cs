using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    /// <summary>
    /// Applies a point load on a specified member, based on dimensionless co-ordinates
    /// relative to the end of a beam member
    /// </summary>
    public interface IPointLoadElement : IGuidType, ILoad
    {
        /// <summary>
        /// Dimensionless position along Member, measured from a member end.
        /// </summary>
        double Distance { get; set; }
        IBeamMember Member { get; set; }
    }
}
