/*
 * JSON reply to a model upload: a status written by name, the model version id, plugin version,
 * model info, typology and a report. Null reference members are left out of the JSON, and a static
 * helper builds a failure reply from plain messages.
 */
namespace Quariro.Net.Model.Services;

using System.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Rhino;

using Structures;

public class ModelUploadResponse
{
    [JsonPropertyAttribute("status")]
    [JsonConverterAttribute(typeof(StringEnumConverter))]
    public ServiceResponseStatus Status { get; set; }

    /// <summary>
    /// Because int can never be null, this field is always written, as 0 when it is not set.
    /// </summary>
    [JsonPropertyAttribute("modelVersionId", NullValueHandling = NullValueHandling.Ignore)]
    public int ModelVersionId { get; set; }

    [JsonPropertyAttribute("pluginVersion", NullValueHandling = NullValueHandling.Ignore)]
    public string PluginVersion { get; set; }

    [JsonPropertyAttribute("info", NullValueHandling = NullValueHandling.Ignore)]
    public ModelInfo Info { get; set; }

    [JsonPropertyAttribute("typology", NullValueHandling = NullValueHandling.Ignore)]
    public ModelTypology Typology { get; set; }

    [JsonPropertyAttribute("report", NullValueHandling = NullValueHandling.Ignore)]
    public ModelUploadReport Report { get; set; }

    /// <summary>
    /// Builds a reply whose Status and report Level are both Error, with one Error-level message
    /// per argument, kept in order. Two strings give two messages, and no arguments give an empty
    /// Messages array. All other fields keep their defaults, so ModelVersionId is 0 and the null
    /// members are omitted. Passing null as the array makes Select throw.
    /// </summary>
    public static ModelUploadResponse FromErrorMessages(params string[] messages)
    {
        return new ModelUploadResponse
        {
            Status = ServiceResponseStatus.Error,
            Report = new ModelUploadReport
            {
                Level = ReportLevel.Error,
                Messages = messages.Select(message => new ReportMessage { Level = ReportLevel.Error, Message = message }).ToArray(),
            }
        };
    }
}
