/*
 * Holds the torsion and side check results: the provided longitudinal and transverse areas, the
 * required top and side areas, the torsion and shear design values and strut resistances, and a
 * pass flag.
 */
namespace Quariro.Net.Model.Mx;

/**
 * Cross section torsion results for MvtGanterTorsion and MvtGanterSide.
 */
public class MvtTorsionResults : IMvtTorsionResults
{
    public float LongitudinalProviedArea { get; private set; }
    public float TransverseProvidedArea { get; private set; }
    public float TopRequiredArea { get; private set; }
    public float SideRequiredArea { get; private set; }
    public float TorsionDesignValueWithoutReinforcement { get; private set; }
    public float TorsionResistanceOfConcreteStrut { get; private set; }
    public float ShearDesignValueWithoutReinfrocement { get; private set; }
    public float ShearResistanceOfConcreteStrut { get; private set; }
    public bool CheckOk { get; private set; }

    /// <summary>
    /// asProvL and asProvV fill the longitudinal and transverse provided areas, the tauRd values
    /// fill the torsion properties, and the vRd values fill the shear properties.
    /// </summary>
    public MvtTorsionResults(
        float asProvL,
        float asProvV,
        float asReqTop,
        float asReqSide,
        float tauRdC,
        float tauRdMax,
        float vRdC,
        float vRdMax,
        bool checkOk)
    {
        LongitudinalProviedArea = asProvL;
        TransverseProvidedArea = asProvV;
        TopRequiredArea = asReqTop;
        SideRequiredArea = asReqSide;
        TorsionDesignValueWithoutReinforcement = tauRdC;
        TorsionResistanceOfConcreteStrut = tauRdMax;
        ShearDesignValueWithoutReinfrocement = vRdC;
        ShearResistanceOfConcreteStrut = vRdMax;
        CheckOk = checkOk;
    }
}
