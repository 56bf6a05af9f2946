/*
 * Read-only deep beam inputs: a length and whether the static situation is determined.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public interface IDeepBeamSettings
    {
        double Length { get; }
        bool StaticSituationDetermined { get; }
    }
}
