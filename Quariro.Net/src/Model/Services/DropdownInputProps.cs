/*
 * Holds a dropdown control's label, selected value and list of choices, and converts them to and
 * from FlatBuffers by passing each choice to DropdownChoice.
 */
using System.Collections.Generic;
using System.Linq;
using Google.FlatBuffers;
using Newtonsoft.Json;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers;

namespace Quariro.Net.Model.Services;

public class DropdownInputProps : Serialization.Flatbuffers.Abstractions.IWrappedFlatbuffers<Serialization.Flatbuffers.DropdownInputProps>
{
    [JsonProperty("label")]
    public string Label;

    [JsonProperty("value")]
    public string Value;

    [JsonProperty("choices")]
    public List<DropdownChoice> Choices = new List<DropdownChoice>();

    public void FromFlatbuffers(Serialization.Flatbuffers.DropdownInputProps fbObject)
    {
        Label = fbObject.Label;
        Value = fbObject.Value;

        // Choices are appended to the current list. A fresh instance ends with exactly the
        // buffer's choices, while a reused one also keeps its old entries.
        for (int i = 0; i < fbObject.ChoicesLength; i++)
        {
            var choice = new DropdownChoice();
            choice.FromFlatbuffers(fbObject.Choices(i).Value);
            Choices.Add(choice);
        }
    }

    public Offset<Serialization.Flatbuffers.DropdownInputProps> ToFlatbuffers(FlatBufferBuilder builder)
    {
        return Serialization.Flatbuffers.DropdownInputProps.CreateDropdownInputProps(
            builder,
            labelOffset: builder.CreateString(Label),
            valueOffset: builder.CreateString(Value),
            choicesOffset: Serialization.Flatbuffers.DropdownInputProps.CreateChoicesVector(
                builder,
                Choices
                    .Select(choice => choice.ToFlatbuffers(builder))
                    .ToArray()
            )
        );
    }
}
