/*
 * Read-only column reinforcement settings: all-sides and cold-worked flags, steel material,
 * stirrups, layer, and main and extra reinforcement strings for Y and Z.
 */
namespace Quariro.Net.Model.Mx {
  public interface IColumnReinforcement {
    public bool ReinforcementAllSides { get; }
    public bool ReinforcementColdWorked { get; }
    public string SteelMaterial { get; }
    public string Stirrups { get; }
    public int Layer { get; }
    public string YReinforcement { get; }
    public string YReinforcementExtra { get; }
    public string ZReinforcement { get; }
    public string ZReinforcementExtra { get; }
  }
}
