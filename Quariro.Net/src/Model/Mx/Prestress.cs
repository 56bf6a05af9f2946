/*
 * Holds the prestress settings as integer selectors plus one flag, all set once by the
 * constructor.
 */
namespace Quariro.Net.Model.Mx;

/**
 * Prestress.
 */
public class Prestress : IPrestress
{
    public int CrackPrevent { get; private set; }
    public int ECMT { get; private set; }
    public int FCKT { get; private set; }
    /// <summary>
    /// A separate flag stored next to FCKT; nothing here links the two.
    /// </summary>
    public bool FCKTUser { get; private set; }
    public int GoodBond { get; private set; }
    public int Relaxation { get; private set; }
    public int Release { get; private set; }
    public int TS { get; private set; }

    /// <summary>
    /// Each argument is stored unchanged; no range is checked on any integer.
    /// </summary>
    public Prestress(
        int crackPrevent,
        int eCMT,
        int fCKT,
        bool fCKTUser,
        int goodBond,
        int relaxation,
        int release,
        int tS)
    {
        CrackPrevent = crackPrevent;
        ECMT = eCMT;
        FCKT = fCKT;
        FCKTUser = fCKTUser;
        GoodBond = goodBond;
        Relaxation = relaxation;
        Release = release;
        TS = tS;
    }
}
