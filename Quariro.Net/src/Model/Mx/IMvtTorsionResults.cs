/*
 * Torsion check results, visible only inside this assembly: provided longitudinal and transverse
 * areas, required top and side areas, torsion and shear resistances, and a pass flag.
 */
namespace Quariro.Net.Model.Mx {
  internal interface IMvtTorsionResults {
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
