/*
 * Describes the cover at one face of a cross section: aggregate size, exposure and structural
 * classes, and the cover value.
 */
namespace Quariro.Net.Model.Mx;

/**
 * Cross section cover reinforcement.
 */
public class CoverReinforcement : ICoverReinforcement
{
    public double AggregateSize { get; private set; }
    public string ExposureClass { get; private set; }
    public string StructuralClass { get; private set; }
    /// <summary>
    /// Stored as given; it is not derived from the classes or the aggregate size.
    /// </summary>
    public double Cover { get; private set; }

    public CoverReinforcement(
        double aggregateSize,
        string exposureClass,
        string structuralClass,
        double cover)
    {
        AggregateSize = aggregateSize;
        ExposureClass = exposureClass;
        StructuralClass = structuralClass;
        Cover = cover;
    }
}
