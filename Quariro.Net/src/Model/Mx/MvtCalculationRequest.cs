/*
 * Bundles a section, its design reinforcement, the covers on three faces, the material properties
 * and the loads, plus optional deep-beam settings.
 */
namespace Quariro.Net.Model.Mx;

/**
 * Request dataset of the MxTools gRPC service to perform a cross section bending, shear and torsion check.
 */
public class MvtCalculationRequest : IMxToolsRequest
{
    public string Section { get; private set; }
    /// <summary>
    /// The DesignReinforcement is exposed under the name Check.
    /// </summary>
    public DesignReinforcement Check { get; private set; }
    public CoverReinforcement CoverBottom { get; private set; }
    public CoverReinforcement CoverTop { get; private set; }
    public CoverReinforcement CoverSide { get; private set; }
    public ConcreteMaterialProperties Properties { get; private set; }
    public CrossSectionLoads Loads { get; private set; }
    public DeepBeamSettings DeepBeam { get; private set; }
    
    /// <summary>
    /// deepBeam is the only optional argument, so DeepBeam is null when the caller omits it.
    /// </summary>
    public MvtCalculationRequest(
        string section,
        DesignReinforcement check,
        CoverReinforcement coverBottom,
        CoverReinforcement coverTop,
        CoverReinforcement coverSide,
        ConcreteMaterialProperties properties,
        CrossSectionLoads loads,
        DeepBeamSettings deepBeam = null)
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
        => $"{nameof(MvtCalculationRequest)}({Section})";
}
