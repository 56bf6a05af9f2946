/*
 * Carries a toggle control's label and on/off value and maps them to and from the FlatBuffers
 * ToggleInputProps table, which Control uses for its ToggleInputProps union member.
 */
using Google.FlatBuffers;
using Newtonsoft.Json;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers;

namespace Quariro.Net.Model.Services;

/// <summary>
/// Props for an on/off control with a label.
/// </summary>
public class ToggleInputProps : Serialization.Flatbuffers.Abstractions.IWrappedFlatbuffers<Serialization.Flatbuffers.ToggleInputProps>
{
    [JsonProperty("label")]
    public string Label;

    [JsonProperty("value")]
    public bool Value;

    public void FromFlatbuffers(Serialization.Flatbuffers.ToggleInputProps fbObject)
    {
        Label = fbObject.Label;
        Value = fbObject.Value;
    }

    public Offset<Serialization.Flatbuffers.ToggleInputProps> ToFlatbuffers(FlatBufferBuilder builder)
    {
        // Label goes through builder.CreateString, so it must not be null at this point.
        return Serialization.Flatbuffers.ToggleInputProps.CreateToggleInputProps(
            builder,
            labelOffset: builder.CreateString(Label),
            value: Value
        );
    }
}
