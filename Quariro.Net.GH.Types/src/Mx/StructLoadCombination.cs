/*
 * Immutable load combination that holds its factored load cases by reference and prints them on
 * one line.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quariro.Net.GH.Types.Mx
{
    public class StructLoadCombination : IStructLoadCombination
    {
        public IEnumerable<IFactoredLoadCase> FactoredLoadCases { get; private set; }
        public StructLoadCombination(IEnumerable<IFactoredLoadCase> factoredLoadCases)
        {
            FactoredLoadCases = factoredLoadCases;
        }
        public override string ToString()
        {
            // Each factored case formats itself, so two FactoredLoadCase items whose load cases
            // print as A and B with factors 1.5 and 1.35 give LoadCombination<A*1.5,B*1.35>; an
            // empty sequence gives LoadCombination<>.
            var s = string.Join(",", FactoredLoadCases.Select(d => d.ToString()));
            return $@"LoadCombination<{s}>";
        }
    }
}
