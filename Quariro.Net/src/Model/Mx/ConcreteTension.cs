/*
 * Holds the concrete tension settings: a tension selector, a beta value, a cut-off value with a
 * default flag, and an inclined flag.
 */
namespace Quariro.Net.Model.Mx;

/**
 * Concrete tension.
 */
public class ConcreteTension : IConcreteTension
{
    public int Tension { get; private set; }
    public double Beta { get; private set; }
    public double CutOff { get; private set; }
    /// <summary>
    /// Stored independently of CutOff; nothing here ties the two together.
    /// </summary>
    public bool CutOffDefault { get; private set; }
    public bool Inclined { get; private set; }

    public ConcreteTension(
        int tension,
        double beta,
        double cutOff,
        bool cutOffDefault,
        bool inclined)
    {
        Tension = tension;
        Beta = beta;
        CutOff = cutOff;
        CutOffDefault = cutOffDefault;
        Inclined = inclined;
    }
}
