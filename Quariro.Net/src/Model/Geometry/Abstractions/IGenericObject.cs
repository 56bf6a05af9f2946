/*
 * Settings shared by geometry objects: optional id and key, layer numbers, an optional
 * Matrix4Data, and nullable visibility and shadow flags.
 */
using Quariro.Net.Model.Geometry.Internal;

namespace Quariro.Net.Model.Geometry.Abstractions {
  public interface IGenericObject {
    int? Id { get; set; }
    string? Key { get; set; }
    int[] Layers { get; set; }
    Matrix4Data? Matrix { get; set; }
    bool? Visible { get; set; }
    bool? CastShadow { get; set; }
    bool? ReceiveShadow { get; set; }
  }
}
