/*
 * Reply from the matrix service: a status and an error code read as enum names, a free-text error
 * message and a string payload.
 */
namespace Quariro.Net.Model.Services.Matrix;


using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Structures;

public class MatrixResponse
{
    [JsonConverterAttribute(typeof(StringEnumConverter))]
    public MatrixResponseStatus Status { get; set; }

    [JsonConverterAttribute(typeof(StringEnumConverter))]
    public MatrixResponseErrorCode ErrorCode { get; set; }

    public string ErrorMessage { get; set; }

    public string Payload { get; set; }
}
