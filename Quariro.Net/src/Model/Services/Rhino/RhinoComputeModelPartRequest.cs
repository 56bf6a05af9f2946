/*
 * Rhino request fixed to ComputeModelPart, with its type and payload under lowercase JSON keys.
 */
namespace Quariro.Net.Model.Services.Rhino;

using Newtonsoft.Json;

public class RhinoComputeModelPartRequest : IRhinoRequest<ComputeModelPartRequest>
{
    /// <summary>
    /// The empty setter keeps Type fixed even when a value is assigned during deserialization.
    /// </summary>
    [JsonPropertyAttribute("type")]
    public RhinoRequestType Type { get => RhinoRequestType.ComputeModelPart; set { } }

    [JsonPropertyAttribute("payload")]
    public ComputeModelPartRequest Payload { get; set; }
}
