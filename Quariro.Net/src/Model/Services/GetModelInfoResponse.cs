/*
 * Extends RhinoServiceError with a JSON "result" holding ModelInfo for model-info replies.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Structures;

namespace Quariro.Net.Model.Services;

public class GetModelInfoResponse : RhinoServiceError, IGetModelInfoSuccess
{
    [JsonProperty("result")]
    public ModelInfo Result { get; set; }
}
