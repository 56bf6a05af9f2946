/*
 * Reinforcement inputs: top and bottom strings, steel material and a numeric Stirrups value.
 */
namespace Quariro.Net.Model.Mx {
  public interface IConcreteReinforcement {
    public string Bottom { get; }
    public string SteelMaterial { get; }
    public double Stirrups { get; }
    public string Top { get; }
  }
}
