/*
 * Holds a slider control's label, unit, current value, range and precision, and copies each field
 * directly to and from its FlatBuffers table.
 */
using Google.FlatBuffers;
using Newtonsoft.Json;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers;

namespace Quariro.Net.Model.Services;

public class SliderInputProps : Serialization.Flatbuffers.Abstractions.IWrappedFlatbuffers<Serialization.Flatbuffers.SliderInputProps>
{
    [JsonProperty("label")]
    public string Label;

    [JsonProperty("unit")]
    public string Unit;

    /// <summary>
    /// Value, Min and Max are copied as given, and nothing here checks that Min &lt;= Value &lt;=
    /// Max.
    /// </summary>
    [JsonProperty("value")]
    public float Value;

    [JsonProperty("min")]
    public float Min;

    [JsonProperty("max")]
    public float Max;

    [JsonProperty("precision")]
    public int Precision;

    public void FromFlatbuffers(Serialization.Flatbuffers.SliderInputProps fbObject)
    {
        Label = fbObject.Label;
        Unit = fbObject.Unit;
        Value = fbObject.Value;
        Min = fbObject.Min;
        Max = fbObject.Max;
        Precision = fbObject.Precision;

    }

    public Offset<Serialization.Flatbuffers.SliderInputProps> ToFlatbuffers(FlatBufferBuilder builder)
    {
        // Both strings are created as arguments before CreateSliderInputProps opens the table,
        // while the numeric fields are written inline.
        return Serialization.Flatbuffers.SliderInputProps.CreateSliderInputProps(
            builder,
            labelOffset: builder.CreateString(Label),
            unitOffset: builder.CreateString(Unit),
            value: Value,
            min: Min,
            max: Max,
            precision: Precision
        );

    }
}
