/*
 * Read-only description of column reinforcement: bar layouts for the Y and Z directions plus their
 * extras as text, a steel material name, stirrups, a Layer integer and flags for all-sides and
 * cold-worked reinforcement.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public interface IColumnReinforcement
    {
        bool ReinforcementAllSides { get; }
        bool ReinforcementColdWorked { get; }
        string SteelMaterial { get; }
        string Stirrups { get; }
        int Layer { get; }
        string YReinforcement { get; }
        string YReinforcementExtra { get; }
        string ZReinforcement { get; }
        string ZReinforcementExtra { get; }
    }
}
