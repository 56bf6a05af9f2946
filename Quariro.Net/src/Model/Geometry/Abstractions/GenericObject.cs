/*
 * Base geometry object that holds the common optional properties (id, key, layers, transform
 * matrix, and the visibility and shadow flags) and converts them to and from a FlatBuffers common
 * table. JSON output leaves out any property that is null. FromFlatbuffers overwrites every
 * property from the table, and GeometryCommonToFlatbuffers writes a table only when at least one
 * property is set. Layers travel as bytes, and the three flags are byte-coded through
 * BoolAsByteFlatbuffers.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Model.Geometry.Internal;
using Quariro.Net.Serialization.Flatbuffers;
using FBGeometryCommon = Quariro.Net.Serialization.Flatbuffers.GeometryCommon;
using Google.FlatBuffers;

namespace Quariro.Net.Model.Geometry.Abstractions;

public class GenericObject : IGenericObject
{
    [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
    public int? Id { get; set; }

    [JsonProperty("key", NullValueHandling = NullValueHandling.Ignore)]
    public string Key { get; set; }

    [JsonProperty("layers", NullValueHandling = NullValueHandling.Ignore)]
    public int[] Layers { get; set; }

    [JsonProperty("matrix", NullValueHandling = NullValueHandling.Ignore)]
    public Matrix4Data Matrix { get; set; }

    [JsonProperty("visible", NullValueHandling = NullValueHandling.Ignore)]
    public bool? Visible { get; set; }

    [JsonProperty("castShadow", NullValueHandling = NullValueHandling.Ignore)]
    public bool? CastShadow { get; set; }

    [JsonProperty("receiveShadow", NullValueHandling = NullValueHandling.Ignore)]
    public bool? ReceiveShadow { get; set; }


    /// <summary>
    /// Every property is replaced, so values missing from the table do not keep earlier settings on
    /// this object.
    /// </summary>
    public void FromFlatbuffers(FBGeometryCommon fbObject)
    {
        Id = fbObject.Id;
        Key = fbObject.Key;
        Layers = LayersFromFlatbuffers(fbObject);
        Matrix = MatrixFromFlatbuffers(fbObject.Matrix);
        // The three flags go through the same byte-coded helper used for writing, so nullable
        // state survives a round trip as long as that helper preserves it.
        Visible = BoolAsByteFlatbuffers.FromFlatbuffers(fbObject.VisibleAsByte);
        CastShadow = BoolAsByteFlatbuffers.FromFlatbuffers(fbObject.CastShadowAsByte);
        ReceiveShadow = BoolAsByteFlatbuffers.FromFlatbuffers(fbObject.ReceiveShadowAsByte);
    }

    public Offset<FBGeometryCommon> GeometryCommonToFlatbuffers(FlatBufferBuilder builder)
    {
        // When all seven properties are null, the method returns the default zero offset and
        // builds nothing.
        if (new List<object?>
            {
                Id,
                Key,
                Layers,
                Matrix,
                Visible,
                CastShadow,
                ReceiveShadow
            }
            .All(obj => obj is null)) return default;

        // The key string, the layers vector and the matrix table are created as arguments before
        // the common table starts, as FlatBuffers requires. Unset layers or an unset matrix pass
        // empty offsets.
        return FBGeometryCommon.CreateGeometryCommon(
            builder,
            Id,
            builder.CreateString(Key),
            Layers != null ? LayersToFlatbuffers(builder, Layers) : new VectorOffset(),
            Matrix is not null ? Matrix.ToFlatbuffers(builder) : new Offset<Matrix4>(),
            BoolAsByteFlatbuffers.ToFlatbuffers(Visible),
            BoolAsByteFlatbuffers.ToFlatbuffers(CastShadow),
            BoolAsByteFlatbuffers.ToFlatbuffers(ReceiveShadow)
        );
    }

    /// <summary>
    /// Each layer is cast to a byte, so only the low byte is kept in an unchecked context, e.g. 257
    /// is written as 1.
    /// </summary>
    private VectorOffset LayersToFlatbuffers(FlatBufferBuilder builder, int[] layers)
        => FBGeometryCommon.CreateLayersVector(builder, layers.Select(layer => (byte)layer).ToArray());


    /// <summary>
    /// An absent or empty layers vector reads back as null rather than an empty array, matching how
    /// null layers are written.
    /// </summary>
    private int[]? LayersFromFlatbuffers(FBGeometryCommon fbObject)
        => fbObject.LayersLength > 0
            ? Enumerable.Range(0, fbObject.LayersLength).Select(index => (int)fbObject.Layers(index)).ToArray()
            : null;

    /// <summary>
    /// Returns null when the table has no matrix; otherwise it returns a new Matrix4Data filled
    /// from that matrix.
    /// </summary>
    private Matrix4Data? MatrixFromFlatbuffers(Matrix4? fbMatrix)
    {
        Matrix4Data matrix = null;

        if (fbMatrix.HasValue)
        {
            matrix = new Matrix4Data();
            matrix.FromFlatbuffers(fbMatrix.Value);
        }

        return matrix;
    }
}
