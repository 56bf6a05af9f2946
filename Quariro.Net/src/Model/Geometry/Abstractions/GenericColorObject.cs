/*
 * Adds an optional color to generic geometry objects and converts it to and from FlatBuffers. Two
 * static lookup tables keyed by color kind do the work. One writes either an RGB table from three
 * components or a preset table from its name string; the other reads a FlatBuffers color union
 * back into a Color. The union tag is made by casting the model ColorType to a byte, so the
 * numbering of the two enums has to line up.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry.Internal;
using Quariro.Net.Serialization.Flatbuffers;
using Color = Quariro.Net.Model.Geometry.Internal.Color;
using ColorType = Quariro.Net.Model.Geometry.Internal.ColorType;
using FBColor = Quariro.Net.Serialization.Flatbuffers.Color;
using FBColorType = Quariro.Net.Serialization.Flatbuffers.ColorType;
using Google.FlatBuffers;

namespace Quariro.Net.Model.Geometry.Abstractions;

public class GenericColorObject : GenericObject, IGenericColorObject
{
    [JsonProperty("color", NullValueHandling = NullValueHandling.Ignore)]
    public Color? Color { get; set; }

    /// <summary>
    /// Each entry writes the color body and returns its offset. An RGB color becomes a
    /// three-element vector, e.g. (255, 0, 0) gives [255, 0, 0]. A ColorType with no entry makes
    /// the dictionary lookup throw KeyNotFoundException.
    /// </summary>
    private static readonly Dictionary<ColorType, Func<FlatBufferBuilder, Color, int>> SerializersByType = new()
    {
        {
            ColorType.rgb, (builder, color) =>
                RGBColor.CreateRGBColor(
                    builder,
                    RGBColor.CreateRgbVector(
                        builder,
                        new[] { color.RGB.Item1, color.RGB.Item2, color.RGB.Item3 })
                ).Value
        },
        {
            ColorType.preset, (builder, color) =>
                PresetColor.CreatePresetColor(builder, builder.CreateString(color.Preset)).Value
        }
    };

    /// <summary>
    /// Keyed by the FlatBuffers union tag; a tag with no entry here throws on lookup.
    /// </summary>
    private static readonly Dictionary<FBColorType, Func<FBColor, Color>> DeserializersByType = new()
    {
        {
            FBColorType.RGBColor, fbColor =>
            {
                var color = new Color { Type = ColorType.rgb };

                var rgbColor = fbColor.ValueAsRGBColor();
                // Vector positions 0, 1 and 2 fill RGB items one, two and three in that order.
                color.RGB = new ValueTuple<int, int, int>(rgbColor.Rgb(0), rgbColor.Rgb(1), rgbColor.Rgb(2));

                return color;
            }
        },
        {
            FBColorType.PresetColor, fbColor => new Color
                { Type = ColorType.preset, Preset = fbColor.ValueAsPresetColor().Preset }
        },
    };

    public void FromFlatbuffers(WithColor fbObject)
    {
        // When the table has no color, the current Color is left as it was rather than cleared.
        if (fbObject.Color != null)
        {
            var fbColor = fbObject.Color.Value;
            Color = DeserializersByType[fbColor.ValueType].Invoke(fbColor);
        }
    }

    public Offset<WithColor> WithColorToFlatbuffers(FlatBufferBuilder builder)
    {
        if (Color != null)
        {
            // The nested color body is built while the arguments are evaluated, so it exists
            // before CreateColor starts its own table, as FlatBuffers requires.
            return WithColor.CreateWithColor(builder,
                FBColor.CreateColor(builder, (FBColorType)(byte)Color.Type,
                    SerializersByType[Color.Type].Invoke(builder, Color)
                ));
        }

        // The default zero offset signals that no color table was written.
        return default;
    }
}
