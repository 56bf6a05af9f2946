/*
 * A generic geometry object that may also name a material.
 */
namespace Quariro.Net.Model.Geometry.Abstractions {
  public interface IGenericMaterialObject : IGenericObject {
    string? Material { get; set; }
  }
}
