/*
 * Holds the outcome of one buckling check as a read-only record. Every value goes in through the
 * constructor, and the private setters mean nothing outside the class can change it afterwards.
 * ColumnCalculationResult collects these records in one sequence per axis.
 */
using Quariro.Net.GH.Types;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class BucklingResult : IBucklingResult
    {
        public double ReinforcementAreaProvided { get; private set; }

        public double ReinforcementAreaRequired { get; private set; }

        public double EffectiveOffset { get; private set; }

        public bool Decisive { get; private set; }

        public double MEd { get; private set; }

        public double Mu { get; private set; }

        public double NEd { get; private set; }

        public double W0 { get; private set; }

        public double Xu { get; private set; }

        public string Error { get; private set; }

        public bool CheckOk { get; private set; }

        /// <summary>
        /// Takes all eleven values by position, in the same order as the properties. Neighbouring
        /// doubles such as provided and required area have the same type, so the compiler cannot
        /// catch them being swapped at a call site.
        /// </summary>
        public BucklingResult(
            double reinforcementAreaProvided,
            double reinforcementAreaRequired,
            double effectiveOffset,
            bool decisive,
            double mEd,
            double mu,
            double nEd,
            double w0,
            double xu,
            string error,
            bool checkOk)
        {
            ReinforcementAreaProvided = reinforcementAreaProvided;
            ReinforcementAreaRequired = reinforcementAreaRequired;
            EffectiveOffset = effectiveOffset;
            Decisive = decisive;
            MEd = mEd;
            Mu = mu;
            NEd = nEd;
            W0 = w0;
            Xu = xu;
            Error = error;
            CheckOk = checkOk;
        }
    }
}
