/*
 * Pairs a template URL and an upload URL with a free-form JSON object of template values, all
 * under camelCase keys.
 */
namespace Quariro.Net.Model.Services.Report;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class ReportFromTemplate
{
    [JsonPropertyAttribute("uploadUrl")]
    public string UploadUrl { get; set; }

    [JsonPropertyAttribute("templateUrl")]
    public string TemplateUrl { get; set; }

    [JsonPropertyAttribute("templateContext")]
    public JObject TemplateContext { get; set; }
}
