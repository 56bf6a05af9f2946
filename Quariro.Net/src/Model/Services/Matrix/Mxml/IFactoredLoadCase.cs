/*
 * A load case paired with the safety factor applied to it.
 */
namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface IFactoredLoadCase {
    public ILoadCase LoadCase { get; }
    public double SafetyFactor { get; }
  }
}
