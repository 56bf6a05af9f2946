namespace Quariro.Net.Model.Mx;

/**
 * Result dataset of the MxTools gRPC service to perform a cross section bending, shear and torsion check.
 */
public class MvtCalculationResult : IMxToolsResult
{
    /// <summary>
    /// Each part of the result carries its own CheckOk flag. There is no combined flag at this
    /// level.
    /// </summary>
    public MvtLongitudinalResults MvtLongitudinalResults { get; private set; }
    public MvtShearResults MvtShearResults { get; private set; }
    public MvtTorsionResults MvtTorsionResults { get; private set; }

    public MvtCalculationResult(
        MvtLongitudinalResults mvtLongitudinalResults,
        MvtShearResults mvtShearResults,
        MvtTorsionResults mvtTorsionResults)
    {
        MvtLongitudinalResults = mvtLongitudinalResults;
        MvtShearResults = mvtShearResults;
        MvtTorsionResults = mvtTorsionResults;
    }

    public override string ToString()
        => $"{nameof(MvtCalculationResult)}";
}
