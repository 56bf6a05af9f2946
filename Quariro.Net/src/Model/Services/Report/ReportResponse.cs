/*
 * Reply from the report service: a status written by enum name and an error string.
 */
namespace Quariro.Net.Model.Services.Report;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

public class ReportResponse
{
    [JsonPropertyAttribute("status")]
    [JsonConverterAttribute(typeof(StringEnumConverter))]
    public ReportResponseStatus Status { get; set; }

    [JsonPropertyAttribute("error")]
    public string Error { get; set; }
}
