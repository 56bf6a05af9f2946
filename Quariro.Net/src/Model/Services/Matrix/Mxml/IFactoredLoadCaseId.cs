/*
 * Same pairing as IFactoredLoadCase, but referencing an ILoadCaseId.
 */
namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface IFactoredLoadCaseId {
    public ILoadCaseId LoadCase { get; }
    public double SafetyFactor { get; }
  }
}
