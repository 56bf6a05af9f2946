/*
 * Legend layout styles used by ILegend: Categorical (0) or Staggered (1).
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quariro.Net.Model.Geometry {
  public enum LegendType {
    Categorical, Staggered
  }
}
