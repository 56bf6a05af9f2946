/*
 * Distinguishes rgb from preset colors, numbered from 1 rather than 0.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quariro.Net.Model.Geometry.Internal {
  public enum ColorType {
    rgb = 1, preset = 2
  }
}
