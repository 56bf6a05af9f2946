/*
 * Holds the girder bars as text: top and bottom bars with their additional bars, the stirrups and
 * the side bars. MvtCalculationRequest passes this object as its Check value.
 */
namespace Quariro.Net.Model.Mx;

/**
 * Girder design reinforcement.
 */
public class DesignReinforcement : IDesignReinforcement
{
    public string TopBars { get; private set; }
    public string TopBarsAdditional { get; private set; }
    public string BottomBars{ get; private set; }
    public string BottomBarsAdditional { get; private set; }
    public string Stirrups { get; private set; }
    public string Side { get; private set; }
    
    /// <summary>
    /// Every argument is a string and is stored unchanged; null is accepted.
    /// </summary>
    public DesignReinforcement(
        string topBars,
        string topBarsAdditional,
        string bottomBars,
        string bottomBarsAdditional,
        string stirrups,
        string side)
    {
        TopBars = topBars;
        TopBarsAdditional = topBarsAdditional;
        BottomBars = bottomBars;
        BottomBarsAdditional = bottomBarsAdditional;
        Stirrups = stirrups;
        Side = side;
    }
}
