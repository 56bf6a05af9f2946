/*
 * Section loads as three doubles: moment, shear and torsion.
 */
namespace Quariro.Net.Model.Mx {
  public interface ICrossSectionLoads {
    public double Moment { get; }
    public double Shear { get; }
    public double Torsion { get; }
  }
}
