/*
 * Read-only contract for one buckling check outcome, exposing reinforcement areas, offset and
 * force values, whether it is decisive, an error text and a pass flag.
 */
namespace Quariro.Net.GH.Types
{
    public interface IBucklingResult
    {
        double ReinforcementAreaProvided { get; }
        double ReinforcementAreaRequired { get; }
        double EffectiveOffset { get; }
        bool Decisive { get; }
        double MEd { get; }
        double Mu { get; }
        double NEd { get; }
        double W0 { get; }
        double Xu { get; }
        string Error { get; }
        bool CheckOk { get; }
    }
}
