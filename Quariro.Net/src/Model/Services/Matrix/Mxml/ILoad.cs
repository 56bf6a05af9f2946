/*
 * A load: a force value, its load case and an (x, y, z) vector.
 */
namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface ILoad {
    public double Force { get; set; }
    public ILoadCase Loadcase { get; set; }
    public (double x, double y, double z) Vector { get; set; }
  }
}
