/*
 * Prestress inputs: integer CrackPrevent, ECMT, FCKT, GoodBond, Relaxation, Release and TS, and an
 * FCKTUser flag.
 */
namespace Quariro.Net.Model.Mx {
  public interface IPrestress {
    public int CrackPrevent { get; }
    public int ECMT { get; }
    public int FCKT { get; }
    public bool FCKTUser { get; }
    public int GoodBond { get; }
    public int Relaxation { get; }
    public int Release { get; }
    public int TS { get; }
  }
}
