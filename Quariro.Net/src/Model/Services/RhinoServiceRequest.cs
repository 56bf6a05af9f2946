/*
 * Generic service request: a task type written by enum name and a payload that is already a
 * string.
 */
namespace Quariro.Net.Model.Services;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

public class RhinoServiceRequest
{
    [JsonConverterAttribute(typeof(StringEnumConverter))]
    public ServiceRequestTaskType Type { get; set; }

    public string Payload { get; set; }
}
