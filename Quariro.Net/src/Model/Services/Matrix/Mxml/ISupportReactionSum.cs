using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    /// <summary>
    /// Represents the Sum Load, Force and Moment of a set of Support Reactions for a load case/combination
    /// </summary>
    public interface ISupportReactionSum : IIdType, ILoadCombType
    {
        /// <summary>
        /// All three sums refer to the single load case or combination identified by ILoadCombType.
        /// </summary>
        IPoint SumLoad { get; }
        IPoint SumForce { get; }
        IPoint SumMoment { get; }
    }
}
