/*
 * Domain objects for load combinations: a load case paired with a safety factor, and a
 * Guid-identified set of such pairs.
 */
using Quariro.Net.Model.Services.Matrix.Mxml.Types;
using System.Collections.Generic;
using System.Linq;

namespace Quariro.Net.Model.Services.Matrix.Mxml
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
            // Invariant culture keeps a dot as the decimal separator, so a case named Snow load
            // with factor 1.5 prints as Snow load*1.5 in any locale.
            return $"{LoadCase}*{SafetyFactor.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
    }

    public class LoadCombination : GuidType, ILoadCombination
    {
        public IEnumerable<IFactoredLoadCase> FactoredLoadCases { get; private set; }


        public LoadCombination(IEnumerable<IFactoredLoadCase> factoredLoadCases)
        {
            FactoredLoadCases = factoredLoadCases;
        }

        public override string ToString()
        {
            // Example: cases G*1.35 and S*1.5 give LoadCombination<G*1.35,S*1.5>.
            var lcstring = string.Join(",", FactoredLoadCases.Select(c => c.ToString()));
            return $"LoadCombination<{lcstring}>";
        }
    }
}
