/*
 * Immutable carrier for an MNKappa calculation outcome that implements both the result contract
 * and IMxToolsResult, so it can be handed on wherever a tools result is expected.
 */
using System.Collections.Generic;

namespace Quariro.Net.GH.Types.Mx
{
    public class MNKappaCalculationResults : IMNKappaCalculationResults, IMxToolsResult
    {
        public bool CheckOK { get; private set; }

        public IEnumerable<ILimitStateResults> ULS { get; private set; }

        public IEnumerable<ILimitStateResults> SlsLong { get; private set; }

        public IEnumerable<ILimitStateResults> SlsShort { get; private set; }

        /// <summary>
        /// Only the pass flag is required; any of the three sequences left out stays null, so a
        /// result built as new MNKappaCalculationResults(false) has null ULS, SlsLong and SlsShort
        /// and readers must check for that. Sequences are kept by reference as passed.
        /// </summary>
        public MNKappaCalculationResults(
            bool checkOK, 
            IEnumerable<ILimitStateResults> uLS = null, 
            IEnumerable<ILimitStateResults> slsLong = null, 
            IEnumerable<ILimitStateResults> slsShort = null )
        {
            CheckOK = checkOK;
            ULS = uLS;
            SlsLong = slsLong;
            SlsShort = slsShort;
        }
    }
}
