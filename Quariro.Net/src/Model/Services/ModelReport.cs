/*
 * Defines JSON-only shapes for model upload reports: an overall level plus an array of messages,
 * each with its own level. Levels are written as enum names.
 */
using Newtonsoft.Json;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers;

namespace Quariro.Net.Model.Services;

public class ReportMessage
{
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [JsonProperty("level")]
    public ReportLevel Level { get; set; }

    [JsonProperty("message")]
    public string Message { get; set; }
}

public class ModelUploadReport
{
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [JsonProperty("level")]
    public ReportLevel Level { get; set; }

    [JsonProperty("messages")]
    public ReportMessage[] Messages { get; set; }
}
