/*
 * Represents a successful compute-model result and converts it to and from a ComputeModelResponse
 * FlatBuffers union that holds a ComputeModelSuccess payload. Serialize runs ToFlatbuffers on a
 * new builder and returns the finished bytes. FromFlatbuffers rebuilds the DataTarget list from a
 * parsed response.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Quariro.Net.Model.Abstractions;
using Quariro.Net.Model.Structures;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers;
using DataTarget = Quariro.Net.Model.Structures.DataTarget;

namespace Quariro.Net.Model.Services;

public class ComputeModelSuccess: IComputeModelSuccess,
    Serialization.Flatbuffers.Abstractions.IWrappedFlatbuffers<Serialization.Flatbuffers.ComputeModelResponse>,
    IFlatbuffersSerializable
{
    [JsonProperty("result")]
    public List<DataTarget> Result { get; set; } = new();

    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [JsonProperty("status")]
    public ServiceResponseStatus Status
    {
        // Status always reports Success, and the setter discards any value, so JSON input cannot
        // change it.
        get => ServiceResponseStatus.Success;
        set { }
    }

    public Google.FlatBuffers.Offset<Serialization.Flatbuffers.ComputeModelResponse> ToFlatbuffers(Google.FlatBuffers.FlatBufferBuilder builder)
    {
        var status = RhinoResponseStatus.Success;

        var result = default(Google.FlatBuffers.VectorOffset);
        // With an empty Result no vector is written, and the default offset of zero is passed
        // instead, which leaves the result field absent from the table.
        if (Result.Count() > 0)
        {
            result = Serialization.Flatbuffers.ComputeModelSuccess.CreateResultVector(builder,
                Result.Select(dataTarget => dataTarget.ToFlatbuffers(builder)).ToArray());
        }

        var response = Serialization.Flatbuffers.ComputeModelSuccess.CreateComputeModelSuccess(builder, status, result);
        return Serialization.Flatbuffers.ComputeModelResponse.CreateComputeModelResponse(builder, ComputeModelPayloadType.ComputeModelSuccess,
            response.Value);
    }

    public void FromFlatbuffers(Serialization.Flatbuffers.ComputeModelResponse fbResponse)
    {
        var response = fbResponse.PayloadAsComputeModelSuccess();

        // When the buffer holds no results, Result keeps its current value, which for a new
        // instance is the empty list.
        if (response.ResultLength > 0)
        {
            var results = new List<DataTarget>();
            for (var i = 0; i < response.ResultLength; i++)
            {
                var dataTarget = new DataTarget();
                dataTarget.FromFlatbuffers(response.Result(i).Value);
                results.Add(dataTarget);
            }

            Result = results;
        }
    }

    public byte[] Serialize()
    {
        // An initial capacity of 1 only seeds the builder, which grows as needed. After Finish
        // marks the root, SizedByteArray returns just the bytes in use.
        var builder = new Google.FlatBuffers.FlatBufferBuilder(1);
        builder.Finish(ToFlatbuffers(builder).Value);
        return builder.SizedByteArray();
    }
}
