/*
 * Read-only shear outcome of an Mvt calculation, held as floats: lever, provided and required
 * reinforcement area, strut state, reduction and size factors, reinforcement ratio, three capacity
 * values, the concrete strut resistance and DistanceZ, closed by a pass flag.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public interface IMvtShearResults
    {
        float Lever { get; }
        float ProvidedArea { get; }
        float RequiredArea { get; }
        float CompressiveStrutState { get; }
        float CracksReductionTension { get; }
        float SizeFactor { get; }
        float CracksReductionTensionLoding { get; }
        float StrengthReductionForCrackedConcrete { get; }
        float ReinforcementRatio { get; }
        float MinimalCapacityWithoutReinforcement { get; }
        float DesignCapacityWithoutReinforcment { get; }
        float DesignCapacityWithReinforcment { get; }
        float ShearResistanceOfConcreteStrut { get; }
        float DistanceZ { get; }
        bool CheckOk { get; }
    }
}
