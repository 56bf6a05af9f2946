/*
 * Holds one label/value pair of a dropdown and copies it to and from its FlatBuffers table.
 */
using Google.FlatBuffers;
using Newtonsoft.Json;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers;

namespace Quariro.Net.Model.Services;

public class DropdownChoice : Serialization.Flatbuffers.Abstractions.IWrappedFlatbuffers<Serialization.Flatbuffers.DropdownChoice>
{
    [JsonProperty("label")]
    public string Label;

    [JsonProperty("value")]
    public string Value;

    public void FromFlatbuffers(Serialization.Flatbuffers.DropdownChoice fbObject)
    {
        Label = fbObject.Label;
        Value = fbObject.Value;
    }

    public Offset<Serialization.Flatbuffers.DropdownChoice> ToFlatbuffers(FlatBufferBuilder builder)
    {
        // Both strings are created as arguments, which C# evaluates before CreateDropdownChoice
        // opens the table, as FlatBuffers requires.
        return Serialization.Flatbuffers.DropdownChoice.CreateDropdownChoice(
            builder,
            valueOffset: builder.CreateString(Value),
            labelOffset: builder.CreateString(Label)
        );

    }
}
