/*
 * Read-only reinforcement layout to check, all given as text: top and bottom bars with their
 * additional bars, stirrups and side bars.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public interface IDesignReinforcement
    {
        string TopBars { get; }
        string TopBarsAdditional { get; }
        string BottomBars { get; }
        string BottomBarsAdditional { get; }
        string Stirrups { get; }
        string Side { get; }
    }
}
