/*
 * One read-only limit-state result row: branch and material names, Kappa, Moment, Level, Epsilon,
 * paired Kappa and Alpha values, Sigma_s, Sigma_sr, Ksi and Alpha_ei.
 */
namespace Quariro.Net.Model.Mx {
  public interface ILimitStateResults {
    public string Branch { get; }
    public string Material { get; }
    public double Kappa { get; }
    public double Moment { get; }
    public double Level { get; }
    public double Epsilon { get; }
    public double Kappa_1 { get; }
    public double Kappa_2 { get; }
    public double Alpha_1 { get; }
    public double Alpha_2 { get; }
    public double Sigma_s { get; }
    public double Sigma_sr { get; }
    public double Ksi { get; }
    public double Alpha_ei { get; }
  }
}
