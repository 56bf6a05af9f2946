/*
 * MNKappa calculation results: a pass flag plus ULS, SlsLong and SlsShort sequences of
 * ILimitStateResults.
 */
using System.Collections.Generic;

namespace Quariro.Net.Model.Mx {
  public interface IMNKappaCalculationResults {
    public bool CheckOK { get; }
    public IEnumerable<ILimitStateResults> ULS { get; }
    public IEnumerable<ILimitStateResults> SlsLong { get; }
    public IEnumerable<ILimitStateResults> SlsShort { get; }
  }
}
