/*
 * Error reply from a Rhino service that can be written as JSON or as a FlatBuffers
 * RhinoErrorResponse. ToFlatbuffers adds the message strings, then the RhinoError table, then the
 * wrapping response, all to one builder. Serialize finishes that builder into a byte array, and
 * FromFlatbuffers fills the status, code and messages back from a parsed response.
 */
namespace Quariro.Net.Model.Services;

using System.Linq;

using Google.FlatBuffers;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;

public class RhinoServiceError : IRhinoServiceError, IRhinoServiceResponse, IWrappedFlatbuffers<RhinoErrorResponse>, IFlatbuffersSerializable
{
    [JsonPropertyAttribute("status")]
    [JsonConverterAttribute(typeof(StringEnumConverter))]
    public ServiceResponseStatus Status { get; set; }

    [JsonPropertyAttribute("code")]
    [JsonConverterAttribute(typeof(StringEnumConverter))]
    public ServiceResponseCode Code { get; set; }

    /// <summary>
    /// Starts as an empty array so ToFlatbuffers works when no errors have been added. Setting it
    /// to null makes the Select there throw.
    /// </summary>
    [JsonPropertyAttribute("errors")]
    public string[] Errors { get; set; } = [];

    public Offset<RhinoErrorResponse> ToFlatbuffers(FlatBufferBuilder builder)
    {
        // The strings must be created before CreateRhinoError starts its table, because
        // FlatBuffers does not allow building one object while another is still being built.
        var errors = Errors.Select(m => builder.CreateString(m)).ToArray();
        // The status is always written as Error, whatever Status holds. Code is converted through
        // short, so the two code enums must share their numeric values.
        var errorResp = RhinoError.CreateRhinoError(
            builder,
            RhinoResponseStatus.Error,
            (RhinoResponseErrorCode)(short)Code,
            RhinoError.CreateErrorsVector(builder, errors));

        return RhinoErrorResponse.CreateRhinoErrorResponse(
            builder,
            ErrorResponsePayloadType.RhinoError,
            errorResp.Value);
    }

    public void FromFlatbuffers(RhinoErrorResponse fbResponse)
    {
        // Expects the payload union to hold a RhinoError.
        var fbError = fbResponse.PayloadAsRhinoError();
        // Both casts map by number, the reverse of the conversion in ToFlatbuffers.
        this.Status = (ServiceResponseStatus)fbError.Status;
        this.Code = (ServiceResponseCode)fbError.Code;

        // Copies each string by index, so an empty vector gives an empty array.
        this.Errors = Enumerable.Range(0, fbError.ErrorsLength).Select(i => fbError.Errors(i)).ToArray();
    }

    public byte[] Serialize()
    {
        // The initial capacity is only a starting size; the builder grows as the data needs.
        var builder = new FlatBufferBuilder(1);

        // Finish marks the response as the root so readers can locate it. SizedByteArray then
        // returns only the bytes in use.
        builder.Finish(ToFlatbuffers(builder).Value);
        return builder.SizedByteArray();
    }
}
