/*
 * Deep beam settings: a length and a statically-determined flag.
 */
namespace Quariro.Net.Model.Mx {
  public interface IDeepBeamSettings {
    public double Length { get; }
    public bool StaticSituationDetermined { get; }
  }
}
