/*
 * Read-only torsion outcome of an Mvt calculation, visible only inside this assembly: longitudinal
 * and transverse provided areas, top and side required areas, torsion and shear values without
 * reinforcement and at the strut, and a pass flag.
 */
namespace Quariro.Net.GH.Types.Mx
{
    internal interface IMvtTorsionResults
    {
        float LongitudinalProviedArea { get; }
        float TransverseProvidedArea { get; }
        float TopRequiredArea { get; }
        float SideRequiredArea { get; }
        float TorsionDesignValueWithoutReinforcement { get; }
        float TorsionResistanceOfConcreteStrut { get; }
        float ShearDesignValueWithoutReinfrocement { get; }
        float ShearResistanceOfConcreteStrut { get; }
        bool CheckOk { get; }
    }
}
