using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    /// <summary>
    /// Applies displacement constraints to an analysis node
    /// </summary>
    public interface ISupport : IGuidType
    {
        /// <summary>
        /// Each flag constrains one degree of freedom of this node.
        /// </summary>
        INode Node { get; set; }
        bool X { get; set; }
        bool Xr { get; set; }
        bool Y { get; set; }
        bool Yr { get; set; }
        bool Z { get; set; }
        bool Zr { get; set; }
    }
}
