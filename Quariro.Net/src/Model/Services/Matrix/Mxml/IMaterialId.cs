/*
 * Id form of a material, with the same Density, E, Fult, Fy and Name as IMaterial.
 */
namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface IMaterialId {
    public int Id { get; set; }
    public double Density { get; set; }
    public double E { get; set; }
    public double Fult { get; set; }
    public double Fy { get; set; }
    public string Name { get; set; }
  }
}
