/*
 * Stores column reinforcement choices as text and flags: the steel material, the stirrups, a layer
 * number, and the bar descriptions and extras for the Y and Z directions. All values are set once
 * by the constructor.
 */
namespace Quariro.Net.Model.Mx;

/**
 * Column reinforcement.
 */
public class ColumnReinforcement : IColumnReinforcement
{
    public bool ReinforcementAllSides { get; private set; }
    public bool ReinforcementColdWorked { get; private set; }
    public string SteelMaterial { get; private set; }
    public string Stirrups { get; private set; }
    /// <summary>
    /// A plain int with no range check.
    /// </summary>
    public int Layer { get; private set; }
    public string YReinforcement { get; private set; }
    public string YReinforcementExtra { get; private set; }
    public string ZReinforcement { get; private set; }
    public string ZReinforcementExtra { get; private set; }
    
    /// <summary>
    /// The Y reinforcement arguments are required but may still be null. The Z arguments are
    /// optional, and when omitted ZReinforcement and ZReinforcementExtra stay null.
    /// </summary>
    public ColumnReinforcement(
        bool reinforcementAllSides,
        bool reinforcementColdWorked,
        string steelMaterial,
        string stirrups,
        int layer,
        string yReinforcement,
        string yReinforcementExtra,
        string zReinforcement = null,
        string zReinforcementExtra = null)
    {
        ReinforcementAllSides = reinforcementAllSides;
        ReinforcementColdWorked = reinforcementColdWorked;
        SteelMaterial = steelMaterial;
        Stirrups = stirrups;
        Layer = layer;
        YReinforcement = yReinforcement;
        YReinforcementExtra = yReinforcementExtra;
        ZReinforcement = zReinforcement;
        ZReinforcementExtra = zReinforcementExtra;
    }
}
