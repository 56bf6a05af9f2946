/*
 * Carries a request to compute part of a model, both as JSON through the Newtonsoft attributes and
 * as FlatBuffers wrapped in a RhinoRequest union. FromFlatbuffers reads the ComputeModelPart
 * payload and rebuilds the DataTarget inputs and the output strings into fresh lists.
 * ToFlatbuffers writes them back as vectors before it builds the payload table. ExportTarget
 * exists only in the JSON form: neither FlatBuffers method reads or writes it.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Quariro.Net.Model.Abstractions;
using Quariro.Net.Model.Structures;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using DataTarget = Quariro.Net.Model.Structures.DataTarget;
using FbComputeModelPart = Quariro.Net.Serialization.Flatbuffers.ComputeModelPart;

namespace Quariro.Net.Model.Services;

public class ComputeModelPartRequest : IFlatbuffersRhinoRequest
{
    [JsonProperty("id")]
    public int Id { get; set; }

    [JsonProperty("strict")]
    public bool Strict { get; set; }
    
    [JsonProperty("input")]
    public IEnumerable<DataTarget> Input { get; set; } = [];
    
    [JsonProperty("output")]
    public IEnumerable<string> Output { get; set; } = [];
    
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [JsonProperty("exportTarget", NullValueHandling = NullValueHandling.Ignore)]
    public ExportTarget ExportTarget { get; set; }
    
    public void FromFlatbuffers(RhinoRequest fbObject)
    {
        // The payload is read as ComputeModelPart without checking the union tag, so call this
        // only on a RhinoRequest whose payload type is ComputeModelPart.
        var request = fbObject.PayloadAsComputeModelPart();
        Id = request.Id;
        
        var inputs = new List<DataTarget>();
        for (var i = 0; i < request.InputsLength; i++)
        {
            var input = new DataTarget();
            input.FromFlatbuffers(request.Inputs(i).Value);
            inputs.Add(input);
        }

        Input = inputs;

        var outputs = new List<string>();
        for (var i = 0; i < request.OutputsLength; i++)
        {
            outputs.Add(request.Outputs(i));
        }

        Output = outputs;
        Strict = request.Strict;
    }

    public Google.FlatBuffers.Offset<RhinoRequest> ToFlatbuffers(Google.FlatBuffers.FlatBufferBuilder builder)
    {
        // Every DataTarget and output string is written before the payload table, because
        // FlatBuffers does not allow child objects to be built while a table is open.
        var input = FbComputeModelPart.CreateInputsVector(builder,
            Input.Select(dataTarget => dataTarget.ToFlatbuffers(builder)).ToArray());
        var output = FbComputeModelPart.CreateOutputsVector(builder,
            Output.Select(output => builder.CreateString(output)).ToArray());
        var payload = FbComputeModelPart.CreateComputeModelPart(builder, Id, input, output, Strict);

        return RhinoRequest.CreateRhinoRequest(builder, RequestPayloadType.ComputeModelPart, payload.Value);
    }
}
