/*
 * Read-only contract for a load case together with the safety factor that scales it.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public interface IFactoredLoadCase
    {
        ILoadCase LoadCase { get; }
        double SafetyFactor { get; }
    }
}
