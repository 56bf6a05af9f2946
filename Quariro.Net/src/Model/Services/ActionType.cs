/*
 * Rhino service actions: fetching model info or computing a model.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quariro.Net.Model.Services {
  public enum ActionType {
    GetRhinoModelInfo,
    ComputeRhinoModel,
  }
}
