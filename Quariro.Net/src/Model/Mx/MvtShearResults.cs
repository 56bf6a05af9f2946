/*
 * Holds the shear check results: lever arm, provided and required areas, reduction and size
 * factors, the reinforcement ratio, the capacities with and without reinforcement, the strut
 * resistance, the distance z and a pass flag.
 */
namespace Quariro.Net.Model.Mx;

/**
 * Cross section shear results for MvtGanterShear.
 */
public class MvtShearResults : IMvtShearResults
{
    public float Lever { get; private set; }
    public float ProvidedArea { get; private set; }
    public float RequiredArea { get; private set; }
    public float CompressiveStrutState { get; private set; }
    public float CracksReductionTension { get; private set; }
    public float SizeFactor { get; private set; }
    public float CracksReductionTensionLoding { get; private set; }
    public float StrengthReductionForCrackedConcrete { get; private set; }
    public float ReinforcementRatio { get; private set; }
    public float MinimalCapacityWithoutReinforcement { get; private set; }
    public float DesignCapacityWithoutReinforcment { get; private set; }
    public float DesignCapacityWithReinforcment { get; private set; }
    public float ShearResistanceOfConcreteStrut { get; private set; }
    public float DistanceZ { get; private set; }
    public bool CheckOk { get; private set; }

    /// <summary>
    /// Each short-named parameter fills one property in the same order, e.g. asvLever to Lever,
    /// alphaCw to CompressiveStrutState, kLamda to SizeFactor, k1 to CracksReductionTensionLoding,
    /// vRdS to DesignCapacityWithReinforcment and vRdMax to ShearResistanceOfConcreteStrut. All
    /// values are floats, and none is checked.
    /// </summary>
    public MvtShearResults(
        float asvLever,
        float asvProv,
        float asvReq,
        float alphaCw,
        float cRdC,
        float kLamda,
        float k1,
        float v1,
        float rhoL,
        float vMin,
        float vRdC,
        float vRdS,
        float vRdMax,
        float z,
        bool checkOk)
    {
        Lever = asvLever;
        ProvidedArea = asvProv;
        RequiredArea = asvReq;
        CompressiveStrutState = alphaCw;
        CracksReductionTension = cRdC;
        SizeFactor = kLamda;
        CracksReductionTensionLoding = k1;
        StrengthReductionForCrackedConcrete = v1;
        ReinforcementRatio = rhoL;
        MinimalCapacityWithoutReinforcement = vMin;
        DesignCapacityWithoutReinforcment = vRdC;
        DesignCapacityWithReinforcment = vRdS;
        ShearResistanceOfConcreteStrut = vRdMax;
        DistanceZ = z;
        CheckOk = checkOk;
    }
}
