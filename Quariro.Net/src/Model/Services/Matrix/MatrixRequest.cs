/*
 * Request body for the matrix service, serialized with Newtonsoft.Json and with its enum values
 * written as their names rather than numbers.
 */
namespace Quariro.Net.Model.Services.Matrix;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

public class MatrixRequest
{
    [JsonConverterAttribute(typeof(StringEnumConverter))]
    public MatrixRequestType Type { get; set; }

    /// <summary>
    /// Null values are left out of the JSON, so a payload field that is not set is absent instead
    /// of being written as null.
    /// </summary>
    [JsonPropertyAttribute(NullValueHandling = NullValueHandling.Ignore)]
    public string MatrixFrameModelPayload { get; set; }

    /// <summary>
    /// Nullable so that it can be left out when not set. When it has a value, it is written by
    /// name.
    /// </summary>
    [JsonConverterAttribute(typeof(StringEnumConverter))]
    [JsonPropertyAttribute(NullValueHandling = NullValueHandling.Ignore)]
    public MxToolsDocType? MxToolsDocumentType { get; set; }

    [JsonPropertyAttribute(NullValueHandling = NullValueHandling.Ignore)]
    public string MxToolsDocumentData { get; set; }
}
