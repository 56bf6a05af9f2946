/*
 * Read-only tension settings: an integer Tension code, Beta, a cut-off value with a flag for its
 * default, and an inclined flag.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public interface IConcreteTension
    {
        int Tension { get; }
        double Beta { get; }
        double CutOff { get; }
        bool CutOffDefault { get; }
        bool Inclined { get; }
    }
}
