/*
 * Read-only set of prestress settings, all held as integers except FCKTUser, a flag that sits
 * beside FCKT.
 */
namespace Quariro.Net.GH.Types
{
    public interface IPrestress
    {
        int CrackPrevent { get; }
        int ECMT { get; }
        int FCKT { get; }
        bool FCKTUser { get; }
        int GoodBond { get; }
        int Relaxation { get; }
        int Release { get; }
        int TS { get; }
    }
}
