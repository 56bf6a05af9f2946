/*
 * Immutable IMxToolsResult bundling the longitudinal, shear and torsion outcomes of one Mvt
 * calculation; each part is stored as passed, null included.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public class MvtCalculationResult : IMxToolsResult
    {
        public MvtLongitudinalResults MvtLongitudinalResults { get; private set; }
        public MvtShearResults MvtShearResults { get; private set; }
        public MvtTorsionResults MvtTorsionResults { get; private set; }

        public MvtCalculationResult(MvtLongitudinalResults mvtLongitudinalResults, MvtShearResults mvtShearResults, MvtTorsionResults mvtTorsionResults)
        {
            this.MvtLongitudinalResults = mvtLongitudinalResults;
            this.MvtShearResults = mvtShearResults;
            this.MvtTorsionResults = mvtTorsionResults;
        }

        public override string ToString()
        {
            // Returns a fixed label with no result values, so the outcomes must be read through
            // the three properties.
            return $"MvtCalculationResult";
        }
    }
}
