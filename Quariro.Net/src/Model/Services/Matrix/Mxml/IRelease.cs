using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    /// <summary>
    /// Represents member (beam) end fixity conditions for an analysis
    /// </summary>
    public interface IRelease : IGuidType
    {
        /// <summary>
        /// Each flag marks whether a translational (X, Y, Z) or rotational (Xr, Yr, Zr) degree of
        /// freedom at the member end is fixed or released.
        /// </summary>
        bool X { get; set; }
        bool Xr { get; set; }
        bool Y { get; set; }
        bool Yr { get; set; }
        bool Z { get; set; }
        bool Zr { get; set; }
    }
}
