/*
 * Report request that carries a type, written by enum name, and a payload of any object, which
 * Newtonsoft.Json serializes according to its runtime type.
 */
namespace Quariro.Net.Model.Services.Report;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Structures;

public class ReportRequest
{
    [JsonPropertyAttribute("type")]
    [JsonConverterAttribute(typeof(StringEnumConverter))]
    public ReportType Type { get; set; }

    [JsonPropertyAttribute("payload")]
    public object Payload { get; set; }
}
