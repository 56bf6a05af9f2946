/*
 * Converts a compute-by-model request between a JSON-serializable object and its FlatBuffers form
 * inside a RhinoRequest. FromFlatbuffers reads the payload out of the request union, then copies
 * the model id, inputs, outputs, export target and strict flag. ToFlatbuffers builds the inputs
 * and outputs vectors first, then the payload table, then the wrapping request. FlatBuffers needs
 * that order because nested objects must be finished before their parent table is started.
 */
using Google.FlatBuffers;
using Quariro.Net.Model.Structures;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Newtonsoft.Json;

namespace Quariro.Net.Model.Services;

public class ComputeByModelPayload : IFlatbuffersRhinoRequest, IWrappedFlatbuffers<Quariro.Net.Serialization.Flatbuffers.RhinoRequest>
{
    public int ModelId { get; set; }

    [JsonProperty("ExportTarget", NullValueHandling = NullValueHandling.Ignore)]
    public ExportTarget ExportTarget { get; set; }

    [JsonProperty("strict")]
    public bool Strict { get; set; }

    public IEnumerable<DataTarget> Input { get; set; } = new List<DataTarget>();
    public IEnumerable<string> Output { get; set; } = new List<string>();

    public void FromFlatbuffers(Quariro.Net.Serialization.Flatbuffers.RhinoRequest fbRequest)
    {
        Quariro.Net.Serialization.Flatbuffers.ComputeByModelPayload payload = fbRequest.PayloadAsComputeByModelPayload();
        ModelId = payload.ModelId;
        // An empty inputs vector leaves Input as it was, which for a new instance is an empty
        // list; outputs below behave the same way.
        if (payload.InputsLength > 0)
        {
            List<DataTarget> inputs = new List<DataTarget>();
            for (int i = 0; i < payload.InputsLength; i++)
            {
                DataTarget dataTarget = new DataTarget();
                dataTarget.FromFlatbuffers(payload.Inputs(i).Value);
                inputs.Add(dataTarget);
            }
            Input = inputs;
        }
        if (payload.OutputsLength > 0)
        {
            List<string> outputs = new List<string>();
            for (int j = 0; j < payload.OutputsLength; j++)
            {
                outputs.Add(payload.Outputs(j));
            }
            Output = outputs;
        }
        // The FlatBuffers enum value is cast straight to the model enum, so the two enums must
        // share numeric values.
        this.ExportTarget = (ExportTarget)payload.ExportTarget;
        Strict = payload.Strict;
    }

    public Offset<Quariro.Net.Serialization.Flatbuffers.RhinoRequest> ToFlatbuffers(FlatBufferBuilder builder)
    {
        // Every argument expression, including each DataTarget and output string, is built before
        // CreateComputeByModelPayload opens the table; ExportTarget passes through sbyte to match
        // the schema enum.
        Offset<Quariro.Net.Serialization.Flatbuffers.ComputeByModelPayload> payload = Quariro.Net.Serialization.Flatbuffers.ComputeByModelPayload.CreateComputeByModelPayload(builder, ModelId, Quariro.Net.Serialization.Flatbuffers.ComputeByModelPayload.CreateInputsVector(builder, Input.Select((DataTarget dataTarget) => dataTarget.ToFlatbuffers(builder)).ToArray()), Quariro.Net.Serialization.Flatbuffers.ComputeByModelPayload.CreateOutputsVector(builder, Output.Select((string output) => builder.CreateString(output)).ToArray()), (Quariro.Net.Serialization.Flatbuffers.ExportTarget)(sbyte)ExportTarget, Strict);
        // The union type tag tells readers which payload table the offset points to.
        return Quariro.Net.Serialization.Flatbuffers.RhinoRequest.CreateRhinoRequest(builder, Quariro.Net.Serialization.Flatbuffers.RequestPayloadType.ComputeByModelPayload, payload.Value);
    }
}
