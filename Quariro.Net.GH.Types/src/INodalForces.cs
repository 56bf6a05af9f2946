/*
 * Read-only record of end forces on a member between its start and end nodes for one load case or
 * combination; Nx values are plain doubles while V and M values are IStructPoint vectors.
 */
namespace Quariro.Net.GH.Types
{
    public interface INodalForces
    {
        int Id { get; }
        int MemberId { get; }
        int StartNodeId { get; }
        int EndNodeId { get; }
        int LoadCaseId { get; }
        int LoadCombinationId { get; }
        double NxStart { get; }
        double NxEnd { get; }
        IStructPoint VStart { get; }
        IStructPoint VEnd { get; }
        IStructPoint MStart { get; }
        IStructPoint MEnd { get; }
    }
}
