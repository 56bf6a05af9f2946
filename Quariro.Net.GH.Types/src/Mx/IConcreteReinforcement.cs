/*
 * Read-only beam reinforcement: top and bottom bar text, a steel material name and a numeric
 * stirrup value.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public interface IConcreteReinforcement
    {
        string Bottom { get; }
        string SteelMaterial { get; }
        double Stirrups { get; }
        string Top { get; }
    }
}
