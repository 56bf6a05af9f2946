/*
 * Read-only record of internal force results for one member under one load case or combination,
 * with each shear and moment value (start, end, maximum, M0A, M0B, xMMax) given as an IStructPoint
 * with X, Y and Z components.
 */
namespace Quariro.Net.GH.Types
{
    public interface IMemberForce
    {
        int Id { get; }
        int MemberId { get; }
        int LoadCaseId { get; }
        int LoadCombinationId { get; }
        IStructPoint Vstart { get; }
        IStructPoint Vend { get; }
        IStructPoint Vmax { get; }
        IStructPoint Mstart { get; }
        IStructPoint Mend { get; }
        IStructPoint Mmax { get; }
        IStructPoint M0A { get; }
        IStructPoint M0B { get; }
        IStructPoint xMMax { get; }
    }
}
