/*
 * Cover inputs: aggregate size, exposure and structural class names, and cover.
 */
namespace Quariro.Net.Model.Mx {
  public interface ICoverReinforcement {
    public double AggregateSize { get; }
    public string ExposureClass { get; }
    public string StructuralClass { get; }
    public double Cover { get; }
  }
}
