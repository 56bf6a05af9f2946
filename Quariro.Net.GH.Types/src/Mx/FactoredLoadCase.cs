/*
 * Immutable pairing of a load case with the safety factor applied to it, used as an element of a
 * load combination.
 */
using System.Globalization;

namespace Quariro.Net.GH.Types.Mx
{
    public class FactoredLoadCase : IFactoredLoadCase
    {
        public ILoadCase LoadCase { get; private set; }
        public double SafetyFactor { get; private set; }
        public FactoredLoadCase(ILoadCase loadCase, double safetyFactor)
        {
            LoadCase = loadCase;
            SafetyFactor = safetyFactor;
        }

        public override string ToString()
        {
            // InvariantCulture keeps the decimal point fixed, so a factor of 1.35 prints as
            // "*1.35" after the load case text rather than "*1,35" under a comma-decimal culture;
            // a null LoadCase prints as nothing before the star.
            return $"{LoadCase}*{SafetyFactor.ToString(CultureInfo.InvariantCulture)}";
        }
    }
}
