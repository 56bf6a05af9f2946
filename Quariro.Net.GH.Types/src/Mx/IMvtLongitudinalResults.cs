/*
 * Read-only longitudinal reinforcement outcome of an Mvt calculation: provided, required and
 * required compression areas, section quantities such as Kx, Xu, DistanceZ and DistanceZMax, an
 * error text and a pass flag, with every number held as a float.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public interface IMvtLongitudinalResults
    {
        float ProvidedArea { get; }
        float RequiredArea { get; }
        float RequiredCompressionArea { get; }
        float ReinforcementDistanceToTop { get; }
        float LongitudinalResultKx { get; }
        float UtimateMoment { get; }
        float SectionModulus { get; }
        float LongitudinalResultXu { get; }
        float DistanceZ { get; }
        float DistanceZMax { get; }
        string Error { get; }
        bool CheckOk { get; }
    }
}
