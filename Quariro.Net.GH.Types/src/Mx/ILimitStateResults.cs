/*
 * Read-only row of one limit state result: Branch and Material as text and twelve doubles (Kappa,
 * Moment, Level, Epsilon, two Kappa and two Alpha values, Sigma_s, Sigma_sr, Ksi, Alpha_ei).
 */
namespace Quariro.Net.GH.Types.Mx
{
    public interface ILimitStateResults
    {
        string Branch { get; }
        string Material { get; }
        double Kappa { get; }
        double Moment { get; }
        double Level { get; }
        double Epsilon { get; }
        double Kappa_1 { get; }
        double Kappa_2 { get; }
        double Alpha_1 { get; }
        double Alpha_2 { get; }
        double Sigma_s { get; }
        double Sigma_sr { get; }
        double Ksi { get; }
        double Alpha_ei { get; }
    }
}
