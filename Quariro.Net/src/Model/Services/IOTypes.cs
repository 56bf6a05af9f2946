/*
 * Shapes for an outgoing HTTP call and its reply, serialized with Newtonsoft.Json under camel-case
 * names. The verb and the response type are written as enum names rather than numbers.
 */
using Google.FlatBuffers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quariro.Net.Model.Structures;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;

namespace Quariro.Net.Model.Services;

public class EgressHTTPRequest
{
    [JsonProperty("url")]
    public string Url { get; set; }

    [JsonProperty("verb")]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public HTTPVerb Verb { get; set; }

    /// <summary>
    /// A null value for the query parameters, headers or payload is left out of the JSON rather
    /// than written as null.
    /// </summary>
    [JsonProperty("queryParams", NullValueHandling = NullValueHandling.Ignore)]
    public JObject? QueryParams { get; set; }

    [JsonProperty("headers", NullValueHandling = NullValueHandling.Ignore)]
    public JObject? Headers { get; set; }

    [JsonProperty("payload", NullValueHandling = NullValueHandling.Ignore)]
    public JObject? Payload { get; set; }

    [JsonProperty("responseType")]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public ResponseType ResponseType { get; set; }
}

public class EgressHTTPResponse
{
    [JsonProperty("statusCode")]
    public int StatusCode { get; set; }

    /// <summary>
    /// The body is any JSON token, so it can hold an object, an array or a plain value.
    /// </summary>
    [JsonProperty("body")]
    public JToken Body { get; set; }
}
