using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    /// <summary>
    /// Represents a support reaction for an (analysis node, load case/combination) tuple
    /// </summary>
    public interface ISupportReaction : IIdType, ILoadCombType
    {
        /// <summary>
        /// ID of the analysis node that the reaction acts on
        /// </summary>
        int NodeId { get; }

        /// <summary>
        /// Force reaction, expressed in model units
        /// </summary>
        IPoint Force { get; }

        /// <summary>
        /// Moment reaction, expressed in model units
        /// </summary>
        IPoint Moment { get; }
    }
}
