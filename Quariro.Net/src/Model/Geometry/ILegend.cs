/*
 * A read-only legend of labels and System.Drawing colors, with a LegendType.
 */
using System.Drawing;

namespace Quariro.Net.Model.Geometry {
  public interface ILegend {
    IEnumerable<string> Labels { get; }
    IEnumerable<Color> Colors { get; }
    LegendType Type { get; }
  }
}
