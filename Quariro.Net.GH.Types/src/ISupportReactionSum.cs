/*
 * Read-only record of summed load, force and moment vectors at a node for one load case or load
 * combination.
 */
namespace Quariro.Net.GH.Types
{
    public interface ISupportReactionSum
    {
        int Id { get; }
        int NodeId { get; }
        int LoadCaseId { get; }
        int LoadCombinationId { get; }
        IStructPoint SumLoad { get; }
        IStructPoint SumForce { get; }
        IStructPoint SumMoment { get; }
    }
}
