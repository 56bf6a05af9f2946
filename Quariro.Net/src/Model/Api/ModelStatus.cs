/*
 * Lists the four states a model version reports, New through Error.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quariro.Net.Model.Api {
  public enum ModelStatus {
    New,
    Pending,
    Completed,
    Error
  }
}
