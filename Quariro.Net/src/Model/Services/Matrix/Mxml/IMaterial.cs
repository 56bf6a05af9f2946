/*
 * A named material with Density, E, Fult and Fy values, implementing IGuidType.
 */
using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface IMaterial : IGuidType {
    public double Density { get; set; }
    public double E { get; set; }
    public double Fult { get; set; }
    public double Fy { get; set; }
    public string Name { get; set; }
  }
}
