/*
 * Extends RhinoServiceError with a JSON "result" list of DataTarget values for compute-model
 * replies.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Quariro.Net.Model.Structures;

namespace Quariro.Net.Model.Services;

public class ComputeModelResponse : RhinoServiceError, IComputeModelSuccess
{
    [JsonProperty("result")]
    public List<DataTarget> Result { get; set; }
}
