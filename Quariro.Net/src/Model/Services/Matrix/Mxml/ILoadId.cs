/*
 * Id form of a load: force, load case id and vector, an IWrappedLoad, and read-only Type,
 * Direction and Position.
 */
namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface ILoadId {
    public int Id { get; set; }
    public double Force { get; set; }
    public int LoadCaseId { get; set; }
    public (double x, double y, double z) Vector { get; set; }

    public IWrappedLoad Load { get; set; }
    public int Type { get; }
    public int Direction { get; }
    public string Position { get; }
  }
}
