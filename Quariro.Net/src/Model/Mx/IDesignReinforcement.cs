/*
 * Design reinforcement strings: top and bottom bars, each with additional bars, plus stirrups and
 * side.
 */
namespace Quariro.Net.Model.Mx {
  public interface IDesignReinforcement {
    public string TopBars { get; }
    public string TopBarsAdditional { get; }
    public string BottomBars { get; }
    public string BottomBarsAdditional { get; }
    public string Stirrups { get; }
    public string Side { get; }
  }
}
