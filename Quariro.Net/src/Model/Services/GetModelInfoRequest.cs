/*
 * Requests a model's info by id and converts to and from a RhinoRequest whose union payload is a
 * GetModelInfoPayload.
 */
using Newtonsoft.Json;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;

namespace Quariro.Net.Model.Services;

public class GetModelInfoRequest : IFlatbuffersRhinoRequest
{
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public ServiceRequestTaskType Type => ServiceRequestTaskType.GetModelInfo;
    public int ModelId { get; set; }
    public bool Strict { get; set; }

    public Google.FlatBuffers.Offset<RhinoRequest> ToFlatbuffers(Google.FlatBuffers.FlatBufferBuilder builder)
    {
        var payload = GetModelInfoPayload.CreateGetModelInfoPayload(builder, ModelId, Strict);
        return RhinoRequest.CreateRhinoRequest(builder, RequestPayloadType.GetModelInfoPayload, payload.Value);
    }

    public void FromFlatbuffers(RhinoRequest fbRequest)
    {
        // Reads the payload as GetModelInfoPayload without checking the union tag.
        var request = fbRequest.PayloadAsGetModelInfoPayload();
        ModelId = request.ModelId;
        Strict = request.Strict;
    }
}
