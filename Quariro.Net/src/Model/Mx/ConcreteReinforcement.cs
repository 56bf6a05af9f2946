/*
 * Holds the top and bottom bar descriptions, the steel material and the stirrups for a concrete
 * section, set once.
 */
namespace Quariro.Net.Model.Mx;

/**
 * Concrete reinforcement.
 */
public class ConcreteReinforcement : IConcreteReinforcement
{
    public string Bottom { get; private set; }
    public string SteelMaterial { get; private set; }
    /// <summary>
    /// Unlike Top and Bottom, Stirrups is a number here rather than a text description.
    /// </summary>
    public double Stirrups { get; private set; }
    public string Top { get; private set; }
    
    public ConcreteReinforcement(
        string bottom,
        string steelMaterial,
        double stirrups,
        string top)
    {
        Bottom = bottom;
        SteelMaterial = steelMaterial;
        Stirrups = stirrups;
        Top = top;
    }
}
