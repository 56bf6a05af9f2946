/*
 * Represents a successful model-info answer and converts it to and from a GetModelInfoResponse
 * union that carries a GetModelInfoSuccess payload. Serialize builds that union and finishes it
 * into a byte array.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Structures;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers;

namespace Quariro.Net.Model.Services;

public class GetModelInfoSuccess : IGetModelInfoSuccess,
    Serialization.Flatbuffers.Abstractions.IWrappedFlatbuffers<Serialization.Flatbuffers.GetModelInfoResponse>,
    IFlatbuffersSerializable
{
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [JsonProperty("status")]
    public ServiceResponseStatus Status { get; set; }

    [JsonProperty("result")]
    public ModelInfo Result { get; set; }

    public void FromFlatbuffers(Serialization.Flatbuffers.GetModelInfoResponse fbResponse)
    {
        var result = new ModelInfo();
        // Only Result is read, so Status keeps its prior value. A missing result table makes
        // .Value throw InvalidOperationException.
        result.FromFlatbuffers(fbResponse.PayloadAsGetModelInfoSuccess().Result.Value);
        Result = result;
    }

    public Google.FlatBuffers.Offset<Serialization.Flatbuffers.GetModelInfoResponse> ToFlatbuffers(Google.FlatBuffers.FlatBufferBuilder builder)
    {
        // The status written is always Success whatever Status holds, and a null Result throws
        // NullReferenceException here.
        var success = Serialization.Flatbuffers.GetModelInfoSuccess.CreateGetModelInfoSuccess(builder, RhinoResponseStatus.Success,
            Result.ToFlatbuffers(builder));

        return Serialization.Flatbuffers.GetModelInfoResponse.CreateGetModelInfoResponse(builder, ModelInfoPayloadType.GetModelInfoSuccess,
            success.Value);
    }

    public byte[] Serialize()
    {
        // The builder starts at one byte and grows as needed. Finish sets the root so the returned
        // bytes parse as a GetModelInfoResponse.
        var builder = new Google.FlatBuffers.FlatBufferBuilder(1);
        builder.Finish(ToFlatbuffers(builder).Value);
        return builder.SizedByteArray();
    }
}
