/*
 * Tension settings: integer Tension, Beta, CutOff with its default flag, and Inclined.
 */
namespace Quariro.Net.Model.Mx {
  public interface IConcreteTension {
    public int Tension { get; }
    public double Beta { get; }
    public double CutOff { get; }
    public bool CutOffDefault { get; }
    public bool Inclined { get; }
  }
}
