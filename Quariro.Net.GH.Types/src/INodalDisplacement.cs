/*
 * Read-only record of a node's displacement and rotation vectors for one load case or load
 * combination.
 */
namespace Quariro.Net.GH.Types
{
    public interface INodalDisplacement
    {
        int Id { get; }
        int NodeId { get; }
        int LoadCaseId { get; }
        int LoadCombinationId { get; }
        IStructPoint Displacement { get; }
        IStructPoint Rotation { get; }
    }
}
