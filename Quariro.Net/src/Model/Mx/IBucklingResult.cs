/*
 * Read-only buckling check result: reinforcement areas provided and required, effective offset,
 * MEd, Mu, NEd, W0 and Xu, plus Decisive, Error and CheckOk.
 */
namespace Quariro.Net.Model.Mx {
  public interface IBucklingResult {
    public double ReinforcementAreaProvided { get; }
    public double ReinforcementAreaRequired { get; }
    public double EffectiveOffset { get; }
    public bool Decisive { get; }
    public double MEd { get; }
    public double Mu { get; }
    public double NEd { get; }
    public double W0 { get; }
    public double Xu { get; }
    public string Error { get; }
    public bool CheckOk { get; }
  }
}
