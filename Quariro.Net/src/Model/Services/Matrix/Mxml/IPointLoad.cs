using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    /// <summary>
    /// Applies a point load directly on an analysis node
    /// </summary>
    public interface IPointLoad : IGuidType, ILoad
    {
        /// <summary>
        /// The load acts at this node, not at a point along a member.
        /// </summary>
        INode Node { get; set; }
    }
}
