using System.Collections.Generic;

namespace Quariro.Net.Model.Mx;

/**
 * Result dataset of the MxTools gRPC service to perform a MV, MN, MQ, MT, M-Kappa calculation.
 */
public class MNKappaCalculationResults : IMNKappaCalculationResults, IMxToolsResult
{
    /// <summary>
    /// CheckOK is the only required value. Each result list defaults to null when that limit state
    /// was not produced, so it is not an empty sequence.
    /// </summary>
    public bool CheckOK { get; private set; }
    public IEnumerable<ILimitStateResults> ULS { get; private set; }
    public IEnumerable<ILimitStateResults> SlsLong { get; private set; }
    public IEnumerable<ILimitStateResults> SlsShort { get; private set; }

    public MNKappaCalculationResults(
        bool checkOK,
        IEnumerable<ILimitStateResults> uLS = null,
        IEnumerable<ILimitStateResults> slsLong = null,
        IEnumerable<ILimitStateResults> slsShort = null)
    {
        CheckOK = checkOK;
        ULS = uLS;
        SlsLong = slsLong;
        SlsShort = slsShort;
    }
}
