/*
 * Service task kinds; Unset is 0, the default for an unassigned value.
 */
namespace Quariro.Net.Model.Services {
  public enum ServiceRequestTaskType {
    Unset = 0,
    GetModelInfo = 1,
    ByModel = 2,
    ByAsset = 3,
  }
}
