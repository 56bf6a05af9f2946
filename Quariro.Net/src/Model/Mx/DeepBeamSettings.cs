/*
 * Holds a deep-beam length and a flag for the static situation. MvtCalculationRequest treats this
 * object as optional.
 */
namespace Quariro.Net.Model.Mx;

/**
 * Deep beam settings.
 */
public class DeepBeamSettings : IDeepBeamSettings
{
    public double Length { get; private set; }
    public bool StaticSituationDetermined { get; private set; }

    public DeepBeamSettings(
        double length,
        bool staticSituationDetermined)
    {
        Length = length;
        StaticSituationDetermined = staticSituationDetermined;
    }
}
