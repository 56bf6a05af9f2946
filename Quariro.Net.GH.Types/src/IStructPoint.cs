/*
 * Minimal read-only three-component vector used by the result types for displacements, rotations,
 * forces and moments.
 */
namespace Quariro.Net.GH.Types
{
    public interface IStructPoint
    {
        double X { get; }
        double Y { get; }
        double Z { get; }
    }
}
