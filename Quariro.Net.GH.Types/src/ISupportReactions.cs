/*
 * Read-only record of the reaction force and moment vectors at a node for one load case or load
 * combination.
 */
namespace Quariro.Net.GH.Types
{
    public interface ISupportReactions
    {
        int Id { get; }
        int NodeId { get; }
        int LoadCaseId { get; }
        int LoadCombinationId { get; }
        IStructPoint Force { get; }
        IStructPoint Moment { get; }
    }
}
