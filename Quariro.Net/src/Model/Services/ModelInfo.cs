/*
 * Holds a model's inputs and outputs keyed by name, plus its list of controls, and converts them
 * to and from a ModelInfo FlatBuffers table. ToFlatbuffers first copies each dictionary key into
 * the entry's Key so the serialized entries carry it. FromFlatbuffers rebuilds the dictionaries
 * keyed by that same Key, so the names survive a round trip only because of that step.
 */
using System.Collections.Generic;
using System.Linq;
using Google.FlatBuffers;
using Newtonsoft.Json;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers;

namespace Quariro.Net.Model.Services;

public class ModelInfo: Serialization.Flatbuffers.Abstractions.IWrappedFlatbuffers<Serialization.Flatbuffers.ModelInfo>
{
    public Dictionary<string, InputInfo> Inputs { get; set; } = new ();
    public Dictionary<string, OutputInfo> Outputs { get; set; } = new ();

    [JsonProperty("controls")]
    public List<Control> Controls = new ();

    public Google.FlatBuffers.Offset<Serialization.Flatbuffers.ModelInfo> ToFlatbuffers(Google.FlatBuffers.FlatBufferBuilder builder)
    {
        // ToDictionary is run for the side effect of its lambda, which sets Key. For example, an
        // entry stored under "width" gets Key "width" before it is serialized.
        Inputs.ToDictionary(item =>
        {
            return item.Value.Key = item.Key;
        });
        var inputs = Serialization.Flatbuffers.ModelInfo.CreateInputsVector(builder,
            Inputs.Select(item => item.Value.ToFlatbuffers(builder)).ToArray());
        
        Outputs.ToDictionary(item =>
        {
            return item.Value.Key = item.Key;
        });
        var outputs = Serialization.Flatbuffers.ModelInfo.CreateOutputsVector(builder,
            Outputs.Select(item => item.Value.ToFlatbuffers(builder)).ToArray());

        var controls = Serialization.Flatbuffers.ModelInfo.CreateControlsVector(builder,
            Controls.Select(item => item.ToFlatbuffers(builder)).ToArray());
        
        return Serialization.Flatbuffers.ModelInfo.CreateModelInfo(builder, inputs, outputs, controls);
    }
    

    public void FromFlatbuffers(Serialization.Flatbuffers.ModelInfo fbModelInfo)
    {
        var inputs = new Dictionary<string, InputInfo>();
        for (int i = 0; i < fbModelInfo.InputsLength; i++)
        {
            var input = new InputInfo();
            input.FromFlatbuffers(fbModelInfo.Inputs(i).Value);
            // Add throws ArgumentException if two entries share a Key, and ArgumentNullException
            // if a Key is null.
            inputs.Add(input.Key, input);
        }
        Inputs = inputs;

        
        var outputs = new Dictionary<string, OutputInfo>();
        for (int i = 0; i < fbModelInfo.OutputsLength; i++)
        {
            var output = new OutputInfo();
            output.FromFlatbuffers(fbModelInfo.Outputs(i).Value);
            outputs.Add(output.Key, output);
        }
        Outputs = outputs;
        
        var controls = new List<Control>();
        // Each control is decoded through Control.FromFlatbuffers, which throws for any props type
        // that has no deserializer.
        for (int i = 0; i < fbModelInfo.ControlsLength; i++)
        {
            var control = new Control();
            control.FromFlatbuffers(fbModelInfo.Controls(i).Value);
            controls.Add(control);
        }

        this.Controls = controls;
    }
}
