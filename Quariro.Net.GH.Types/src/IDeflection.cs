/*
 * Read-only record of one member deflection result, tagged with its id, member, start and end
 * nodes, and the load case or load combination; displacement values are IStructPoint vectors.
 */
namespace Quariro.Net.GH.Types
{
    public interface IDeflection
    {
        int Id { get; }
        int MemberId { get; }
        int StartNodeId { get; }
        int EndNodeId { get; }
        int LoadCaseId { get; }
        int LoadCombinationId { get; }
        IStructPoint Displacement { get; }
        IStructPoint DisplacementDistance { get; }
        double FieldBeginZ { get; }
        double FieldEndZ { get; }
    }
}
