/*
 * Stores the values of one limit-state point as an immutable record. Six values are always
 * supplied. The eight further values may be left at NaN to mark that they were not given, so a
 * reader must test each one before using it.
 */
using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Types.Mx
{
    public class LimitStateResults : ILimitStateResults
    {
        public string Branch { get; private set; }

        public string Material { get; private set; }

        public double Kappa { get; private set; }

        public double Moment { get; private set; }

        public double Level { get; private set; }

        public double Epsilon { get; private set; }

        public double Kappa_1 { get; private set; }

        public double Kappa_2 { get; private set; }

        public double Alpha_1 { get; private set; }

        public double Alpha_2 { get; private set; }

        public double Sigma_s { get; private set; }

        public double Sigma_sr { get; private set; }

        public double Ksi { get; private set; }

        public double Alpha_ei { get; private set; }

        /// <summary>
        /// Branch, material, kappa, moment, level and epsilon are required, and everything after
        /// them defaults to NaN. To set ksi alone, a caller must pass it by name or else fill every
        /// optional value before it. Detect a missing value with double.IsNaN, since comparing a
        /// value with NaN using == is always false.
        /// </summary>
        public LimitStateResults(
            string branch, string material, double kappa, double moment, double level,
            double epsilon, double kappa_1 = double.NaN, double kappa_2 = double.NaN, double alpha_1 = double.NaN, double alpha_2 = double.NaN,
            double sigma_s = double.NaN, double sigma_sr = double.NaN, double ksi = double.NaN, double alpha_ei = double.NaN)
        {
            Branch = branch;
            Material = material;
            Kappa = kappa;
            Moment = moment;
            Level = level;
            Epsilon = epsilon;
            Kappa_1 = kappa_1;
            Kappa_2 = kappa_2;
            Alpha_1 = alpha_1;
            Alpha_2 = alpha_2;
            Sigma_s = sigma_s;
            Sigma_sr = sigma_sr;
            Ksi = ksi;
            Alpha_ei = alpha_ei;
        }
    }
}
