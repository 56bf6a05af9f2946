/*
 * Read-only outcome of an MNKappa calculation: a pass flag plus separate sequences of limit state
 * rows for ULS, SlsLong and SlsShort.
 */
using System.Collections.Generic;

namespace Quariro.Net.GH.Types.Mx
{
    public interface IMNKappaCalculationResults
    {
        bool CheckOK { get; }

        IEnumerable<ILimitStateResults> ULS { get; }

        IEnumerable<ILimitStateResults> SlsLong { get; }

        IEnumerable<ILimitStateResults> SlsShort { get; }
    }
}
