/*
 * Immutable IMxToolsRequest for an Mvt calculation, bundling a section name, the reinforcement
 * layout to check, separate bottom, top and side cover settings, material properties,
 * cross-section loads and optional deep beam settings.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public class MvtCalculationRequest : IMxToolsRequest
    {
        public string Section { get; private set; }
        public DesignReinforcement Check { get; private set; }
        public CoverReinforcement CoverBottom { get; private set; }
        public CoverReinforcement CoverTop { get; private set; }
        public CoverReinforcement CoverSide { get; private set; }
        public ConcreteMaterialProperties Properties { get; private set; }
        public CrossSectionLoads Loads { get; private set; }
        public DeepBeamSettings DeepBeam { get; private set; }

        /// <summary>
        /// DeepBeam is the only optional argument and stays null when omitted; no argument is
        /// checked for null, and each is stored as given.
        /// </summary>
        public MvtCalculationRequest(string section, DesignReinforcement check, CoverReinforcement coverBottom, CoverReinforcement coverTop, CoverReinforcement coverSide, ConcreteMaterialProperties properties, CrossSectionLoads loads, DeepBeamSettings deepBeam = null)
        {
            Section = section;
            Check = check;
            CoverBottom = coverBottom;
            CoverTop = coverTop;
            CoverSide = coverSide;
            Properties = properties;
            Loads = loads;
            DeepBeam = deepBeam;
        }

        public override string ToString()
        {
            // Only the section name is printed, so two requests for the same section with
            // different loads or covers print identically.
            return $"MvtCalculationRequest({Section})";
        }
    }
}
