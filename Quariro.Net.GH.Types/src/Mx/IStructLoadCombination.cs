/*
 * Read-only load combination defined as a sequence of factored load cases.
 */
using System.Collections.Generic;

namespace Quariro.Net.GH.Types.Mx
{
    public interface IStructLoadCombination
    {
        IEnumerable<IFactoredLoadCase> FactoredLoadCases { get; }
    }
}
