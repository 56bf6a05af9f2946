/*
 * A generic geometry object that may also carry a Color.
 */
using Quariro.Net.Model.Geometry.Internal;

namespace Quariro.Net.Model.Geometry.Abstractions {
  public interface IGenericColorObject : IGenericObject {
    Color? Color { get; set; }
  }
}
