/*
 * Creep inputs: age, class, Relative_h, time and a CreepValue.
 */
namespace Quariro.Net.Model.Mx {
  public interface ICreep {
    public double Age { get; }
    public string Class { get; }
    public int Relative_h { get; }
    public int Time { get; }
    public double CreepValue { get; }
  }
}
