/*
 * Models a UI control bound to a named input, with type-specific props for the slider, dropdown
 * and toggle kinds. The ControlConverter attribute sends JSON through ContainerConverter, and its
 * ReadTarget override supplies an empty props object chosen by the control type. For FlatBuffers,
 * two static tables keyed by type pick the serializer or deserializer for Data. Adding a control
 * kind therefore means extending the enum mapping, both tables and ReadTarget together.
 */
using System;
using System.Collections.Generic;
using Google.FlatBuffers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quariro.Net.Model.Abstractions;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers;

namespace Quariro.Net.Model.Services;

public class ControlConverter : ContainerConverter<ControlType, Control>
{
    protected override object? ReadTarget(ControlType type)
    {
        // Any type other than the three listed maps to null instead of throwing.
        return type switch
        {
            ControlType.SliderInput => new SliderInputProps(),
            ControlType.DropdownInput => new DropdownInputProps(),
            ControlType.ToggleInput => new ToggleInputProps(),
            _ => null
        };
    }
}

[JsonConverter(typeof(ControlConverter))]
public class Control : Serialization.Flatbuffers.Abstractions.IWrappedFlatbuffers<Serialization.Flatbuffers.Control>, IContainer<ControlType>
{
    [JsonProperty("type")]
    public ControlType Type { get; set; }

    [JsonProperty("input")]
    public string Input { get; set; }

    [JsonProperty("data")]
    public object Data { get; set; }

    private static readonly
        Dictionary<ControlType, Func<FlatBufferBuilder, object, int>> SerializersByType =
        new()
        {
            [ControlType.ToggleInput] = (builder, data) =>
                (data as ToggleInputProps).ToFlatbuffers(builder).Value,
            [ControlType.SliderInput] = (builder, data) =>
                (data as SliderInputProps).ToFlatbuffers(builder).Value,
            [ControlType.DropdownInput] = (builder, data) =>
                (data as DropdownInputProps).ToFlatbuffers(builder).Value,
        };

    private static readonly
        Dictionary<ControlPropsType, Func<Serialization.Flatbuffers.Control, object>> DeserializersByType =
        new()
        {
            [ControlPropsType.ToggleInputProps] = (fbObject) =>
            {
                var controlToggleInput = new ToggleInputProps();
                controlToggleInput.FromFlatbuffers(fbObject.PropsAsToggleInputProps());
                return controlToggleInput;
            },
            [ControlPropsType.SliderInputProps] = (fbObject) =>
            {
                var controlSliderInput = new SliderInputProps();
                controlSliderInput.FromFlatbuffers(fbObject.PropsAsSliderInputProps());
                return controlSliderInput;
            },
            [ControlPropsType.DropdownInputProps] = (fbObject) =>
            {
                var controlDropdownInput = new DropdownInputProps();
                controlDropdownInput.FromFlatbuffers(fbObject.PropsAsDropdownInputProps());
                return controlDropdownInput;
            }
        };

    public Google.FlatBuffers.Offset<Serialization.Flatbuffers.Control> ToFlatbuffers(Google.FlatBuffers.FlatBufferBuilder builder)
    {
        // The byte cast requires each ControlType value to have the same number as the matching
        // ControlPropsType union tag. A Type missing from SerializersByType throws
        // KeyNotFoundException.
        return Serialization.Flatbuffers.Control.CreateControl(builder,
            inputOffset: builder.CreateString(Input),
            props_type: (ControlPropsType)(byte)Type,
            propsOffset: SerializersByType[Type](builder, Data)
        );
    }

    public void FromFlatbuffers(Serialization.Flatbuffers.Control fbControl)
    {
        Type = (ControlType)fbControl.PropsType;
        Input = fbControl.Input;
        // A props tag with no entry in DeserializersByType throws KeyNotFoundException before Data
        // is set, after Type and Input have already been overwritten.
        Data = DeserializersByType[fbControl.PropsType](fbControl);
    }
}
