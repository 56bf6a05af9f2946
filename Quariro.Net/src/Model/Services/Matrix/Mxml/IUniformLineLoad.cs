using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    /// <summary>
    /// Defines the inputs required for a Uniform Line Load applied on a line member shape.
    /// The applied force density (e.g. kN/m) uniformly acts on the line member
    /// </summary>
    public interface IUniformLineLoad : IGuidType, ILoad
    {
        /// <summary>
        /// Placeholder for future local or global co-ordinate application of the force denisty
        /// </summary>
        string CoordinateSystem { get; }
        /// <summary>
        /// The force density acts along the whole length of this member.
        /// </summary>
        IBeamMember Member { get; set; }
    }
}
