/*
 * Read-only concrete cover inputs: aggregate size, exposure and structural classes as text, and
 * the cover value.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public interface ICoverReinforcement
    {
        double AggregateSize { get; }
        string ExposureClass { get; }
        string StructuralClass { get; }
        double Cover { get; }
    }
}
