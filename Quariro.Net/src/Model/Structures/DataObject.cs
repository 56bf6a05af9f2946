/*
 * Converts one tagged value between its model form and the FlatBuffers DataObject union, choosing
 * the converter from two static lookup tables. FromFlatbuffers takes the union tag from the wire
 * table and stores it as Type. It then hands the table to the deserializer for that tag, which
 * builds the CLR value stored in Data. ToFlatbuffers goes the other way: the serializer for Type
 * writes Data into the builder and returns the union value offset, which is then placed in a new
 * DataObject table beside the tag. Both tables are built once, before the type is first used, and
 * are only read afterwards, so the two directions stay symmetric only while each kind has an entry
 * in both.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Abstractions;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Google.FlatBuffers;

namespace Quariro.Net.Model.Structures;

/// <summary>
/// Wraps one typed value: Type selects the wire union member and how Data is converted, so Data
/// must hold the runtime type that the matching table entry casts or deserializes to.
/// </summary>
[JsonConverter(typeof(DataObjectConverter))]
public class DataObject : IDataObject, IContainer<DataObjectType>, IWrappedFlatbuffers<Quariro.Net.Serialization.Flatbuffers.DataObject>
{
    /// <summary>
    /// Acts as the key into SerializersByType, so it must describe what Data actually holds; the
    /// setters do not check the two against each other, and a mismatch only surfaces when
    /// ToFlatbuffers runs.
    /// </summary>
    public DataObjectType Type { get; set; }
    /// <summary>
    /// Holds a boxed int, double or bool, a string, a JObject or JArray, a geometry model instance,
    /// or null for the Null kind. Scalar entries unbox with an exact cast: with Type Integer and
    /// Data holding 5L, the (int) cast throws InvalidCastException, since a boxed long cannot be
    /// unboxed to int.
    /// </summary>
    public object Data { get; set; }

    /// <summary>
    /// Type is copied from the union tag before lookup; a tag with no entry in DeserializersByType
    /// throws KeyNotFoundException and leaves Type already overwritten.
    /// </summary>
    public void FromFlatbuffers(Quariro.Net.Serialization.Flatbuffers.DataObject fbObject)
    {
        // The cast to the model enum is unchecked, so any tag byte converts, even one naming no
        // DataObjectType member; only the dictionary lookup on the next line rejects it.
        Type = (DataObjectType)fbObject.ObjectType;
        // The lookup is keyed by the raw wire tag rather than the Type just set. For the Null tag
        // Data becomes null. The JSON tags give a JObject or JArray from JsonConvert, matching
        // what the JsonObject and JsonArray serializers cast back, so a round trip keeps the CLR
        // type.
        Data = DeserializersByType[fbObject.ObjectType](fbObject);
    }

    /// <summary>
    /// Data is serialized before the DataObject table is started, because FlatBuffers forbids
    /// building a nested object while another table is open.
    /// </summary>
    public Offset<Quariro.Net.Serialization.Flatbuffers.DataObject> ToFlatbuffers(FlatBufferBuilder builder)
    {
        // The model enum is cast through byte, so each DataObjectType value must equal the wire
        // tag of the same name; reordering either enum silently pairs the wrong serializer and
        // tag.
        return Quariro.Net.Serialization.Flatbuffers.DataObject.CreateDataObject(builder, (Quariro.Net.Serialization.Flatbuffers.DataObjectType)(byte)Type, SerializersByType[Type](builder, Data));
    }

    #region Static Members

    /// <summary>
    /// Keyed by wire tag; every union member that may arrive needs an entry here, or
    /// FromFlatbuffers throws for that value.
    /// </summary>
    private static readonly Dictionary<Quariro.Net.Serialization.Flatbuffers.DataObjectType, Func<Quariro.Net.Serialization.Flatbuffers.DataObject, object>> DeserializersByType = new Dictionary<Quariro.Net.Serialization.Flatbuffers.DataObjectType, Func<Quariro.Net.Serialization.Flatbuffers.DataObject, object>>()
    {
        [Serialization.Flatbuffers.DataObjectType.IntegerData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) => fbObject.ObjectAsIntegerData().Value,
        [Serialization.Flatbuffers.DataObjectType.DoubleData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) => fbObject.ObjectAsDoubleData().Value,
        [Serialization.Flatbuffers.DataObjectType.BooleanData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) => fbObject.ObjectAsBooleanData().Value,
        [Serialization.Flatbuffers.DataObjectType.StringData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) => fbObject.ObjectAsStringData().Value,
        [Serialization.Flatbuffers.DataObjectType.Point3DData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            // Each call builds a fresh model instance, so no two deserialized DataObjects share
            // geometry state.
            Quariro.Net.Model.Geometry.Point3DData data = new Quariro.Net.Model.Geometry.Point3DData();
            // FromFlatbuffers fills the instance in place and returns nothing, hence the local and
            // the explicit return; the dictionary key ensures the accessor reads the table kind
            // that the tag names.
            data.FromFlatbuffers(fbObject.ObjectAsPoint3DData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.AssetData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            // Asset follows the same build-then-fill pattern; the accessor name must match the
            // key, or the union bytes would be read with the wrong table layout.
            Quariro.Net.Model.Geometry.AssetData data = new Quariro.Net.Model.Geometry.AssetData();
            data.FromFlatbuffers(fbObject.ObjectAsAssetData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.SphereData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            Quariro.Net.Model.Geometry.SphereData data = new Quariro.Net.Model.Geometry.SphereData();
            // An exception from SphereData.FromFlatbuffers propagates through
            // DataObject.FromFlatbuffers, leaving Type set to the new tag while Data keeps its
            // previous value.
            data.FromFlatbuffers(fbObject.ObjectAsSphereData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.Text3DData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            // The class created here must be the one the Text3D serializer casts Data to;
            // otherwise the as-cast there yields null and re-serializing the value throws
            // NullReferenceException.
            Quariro.Net.Model.Geometry.Text3DData data = new Quariro.Net.Model.Geometry.Text3DData();
            data.FromFlatbuffers(fbObject.ObjectAsText3DData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.LineData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            // Line and Polyline are separate union members with separate tables and classes, so a
            // value read as LineData is never turned into a PolylineData.
            Quariro.Net.Model.Geometry.LineData data = new Quariro.Net.Model.Geometry.LineData();
            data.FromFlatbuffers(fbObject.ObjectAsLineData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.BoxData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            // Box is handled like the other geometry kinds, with its nested fields read inside
            // BoxData rather than here.
            Quariro.Net.Model.Geometry.BoxData data = new Quariro.Net.Model.Geometry.BoxData();
            data.FromFlatbuffers(fbObject.ObjectAsBoxData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.RectangleData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            Quariro.Net.Model.Geometry.RectangleData data = new Quariro.Net.Model.Geometry.RectangleData();
            // This table only chooses the model class for Rectangle and never reads its fields
            // itself; all nested parsing is left to RectangleData.FromFlatbuffers.
            data.FromFlatbuffers(fbObject.ObjectAsRectangleData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.PolylineData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            Quariro.Net.Model.Geometry.PolylineData data = new Quariro.Net.Model.Geometry.PolylineData();
            data.FromFlatbuffers(fbObject.ObjectAsPolylineData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.ArrowData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            Quariro.Net.Model.Geometry.ArrowData data = new Quariro.Net.Model.Geometry.ArrowData();
            data.FromFlatbuffers(fbObject.ObjectAsArrowData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.SpriteData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            Quariro.Net.Model.Geometry.SpriteData data = new Quariro.Net.Model.Geometry.SpriteData();
            // The result is stored in Data typed as object, so callers must cast it back to
            // SpriteData before using it.
            data.FromFlatbuffers(fbObject.ObjectAsSpriteData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.NURBSCurveData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            Quariro.Net.Model.Geometry.NURBSCurveData data = new Quariro.Net.Model.Geometry.NURBSCurveData();
            data.FromFlatbuffers(fbObject.ObjectAsNURBSCurveData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.NURBSSurfaceData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            Quariro.Net.Model.Geometry.NURBSSurfaceData data = new Quariro.Net.Model.Geometry.NURBSSurfaceData();
            // NURBS surfaces and curves come back as distinct classes keyed by distinct tags; a
            // surface tag never yields a NURBSCurveData.
            data.FromFlatbuffers(fbObject.ObjectAsNURBSSurfaceData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.MeshData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            Quariro.Net.Model.Geometry.MeshData data = new Quariro.Net.Model.Geometry.MeshData();
            data.FromFlatbuffers(fbObject.ObjectAsMeshData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.BrepData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            Quariro.Net.Model.Geometry.BrepData data = new Quariro.Net.Model.Geometry.BrepData();
            // Brep follows the same pattern, so its Data is a BrepData that the Brep serializer
            // can cast back.
            data.FromFlatbuffers(fbObject.ObjectAsBrepData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.RhinoJsonData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            Quariro.Net.Model.Geometry.RhinoJsonData data = new Quariro.Net.Model.Geometry.RhinoJsonData();
            // RhinoJson is read into its own model class rather than through JsonConvert, unlike
            // the JsonObject and JsonArray entries that follow, so its Data is a RhinoJsonData and
            // not a JToken.
            data.FromFlatbuffers(fbObject.ObjectAsRhinoJsonData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.JsonObjectData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) => JsonConvert.DeserializeObject(fbObject.ObjectAsJsonObjectData().Json),
        [Serialization.Flatbuffers.DataObjectType.JsonArrayData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) => JsonConvert.DeserializeObject(fbObject.ObjectAsJsonArrayData().Json),
        [Serialization.Flatbuffers.DataObjectType.NullData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) => null,
        [Serialization.Flatbuffers.DataObjectType.DimensionLineData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            Quariro.Net.Model.Geometry.DimensionLineData data = new Quariro.Net.Model.Geometry.DimensionLineData();
            // DimensionLine sits after the Null entry, and the order of entries in this
            // initializer does not matter. Each key must appear only once, because the indexer
            // form lets a repeated key silently replace the earlier lambda instead of throwing.
            data.FromFlatbuffers(fbObject.ObjectAsDimensionLineData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.TagData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            Quariro.Net.Model.Geometry.TagData data = new Quariro.Net.Model.Geometry.TagData();
            // TagData is built and filled per call like the other model classes.
            data.FromFlatbuffers(fbObject.ObjectAsTagData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.Arrow2Data] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            Quariro.Net.Model.Geometry.Arrow2Data data = new Quariro.Net.Model.Geometry.Arrow2Data();
            // Arrow2 has its own tag and class apart from Arrow, so the two are never converted
            // into each other.
            data.FromFlatbuffers(fbObject.ObjectAsArrow2Data()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.DimensionAngularData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            Quariro.Net.Model.Geometry.DimensionAngularData data = new Quariro.Net.Model.Geometry.DimensionAngularData();
            // DimensionAngular is kept apart from DimensionLine by tag and class, and each has its
            // own serializer entry.
            data.FromFlatbuffers(fbObject.ObjectAsDimensionAngularData()); return data;
        },
        [Serialization.Flatbuffers.DataObjectType.LegendData] = (Quariro.Net.Serialization.Flatbuffers.DataObject fbObject) =>
        {
            // Legend is the last entry. A new union member needs an entry in this table, a
            // matching one in SerializersByType and equal numeric values in both enums, or one
            // direction throws or pairs the wrong tag.
            Quariro.Net.Model.Geometry.LegendData data = new Quariro.Net.Model.Geometry.LegendData();
            // As with every geometry entry, the filled instance is returned boxed as object and
            // becomes Data.
            data.FromFlatbuffers(fbObject.ObjectAsLegendData()); return data;
        }
    };

    /// <summary>
    /// Keyed by model type and returns the raw offset of the union value; each entry casts Data, so
    /// a mismatched Data type throws InvalidCastException for value types and
    /// NullReferenceException for geometry, JSON and string entries.
    /// </summary>
    private static readonly Dictionary<Model.Structures.DataObjectType, Func<FlatBufferBuilder, object, int>> SerializersByType = new Dictionary<DataObjectType, Func<FlatBufferBuilder, object, int>>()
    {
        [DataObjectType.Integer] = (FlatBufferBuilder builder, object data) => Quariro.Net.Serialization.Flatbuffers.IntegerData.CreateIntegerData(builder, (int)data).Value,
        [DataObjectType.Double] = (FlatBufferBuilder builder, object data) => Quariro.Net.Serialization.Flatbuffers.DoubleData.CreateDoubleData(builder, (double)data).Value,
        [DataObjectType.Boolean] = (FlatBufferBuilder builder, object data) => Quariro.Net.Serialization.Flatbuffers.BooleanData.CreateBooleanData(builder, (bool)data).Value,
        [DataObjectType.String] = (FlatBufferBuilder builder, object data) => Quariro.Net.Serialization.Flatbuffers.StringData.CreateStringData(builder, builder.CreateString((string)data)).Value,
        [DataObjectType.Point3D] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.Point3DData).ToFlatbuffers(builder).Value,
        [DataObjectType.Asset] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.AssetData).ToFlatbuffers(builder).Value,
        [DataObjectType.Sphere] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.SphereData).ToFlatbuffers(builder).Value,
        [DataObjectType.Text3D] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.Text3DData).ToFlatbuffers(builder).Value,
        [DataObjectType.Line] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.LineData).ToFlatbuffers(builder).Value,
        [DataObjectType.Box] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.BoxData).ToFlatbuffers(builder).Value,
        [DataObjectType.Rectangle] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.RectangleData).ToFlatbuffers(builder).Value,
        [DataObjectType.Polyline] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.PolylineData).ToFlatbuffers(builder).Value,
        [DataObjectType.Arrow] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.ArrowData).ToFlatbuffers(builder).Value,
        [DataObjectType.Sprite] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.SpriteData).ToFlatbuffers(builder).Value,
        [DataObjectType.NURBSCurve] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.NURBSCurveData).ToFlatbuffers(builder).Value,
        [DataObjectType.NURBSSurface] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.NURBSSurfaceData).ToFlatbuffers(builder).Value,
        [DataObjectType.Mesh] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.MeshData).ToFlatbuffers(builder).Value,
        [DataObjectType.Brep] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.BrepData).ToFlatbuffers(builder).Value,
        [DataObjectType.RhinoJson] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.RhinoJsonData).ToFlatbuffers(builder).Value,
        [DataObjectType.JsonObject] = (FlatBufferBuilder builder, object data) => Quariro.Net.Serialization.Flatbuffers.JsonObjectData.CreateJsonObjectData(builder, builder.CreateString((data as JObject).ToString(Formatting.None))).Value,
        [DataObjectType.JsonArray] = (FlatBufferBuilder builder, object data) => Quariro.Net.Serialization.Flatbuffers.JsonArrayData.CreateJsonArrayData(builder, builder.CreateString((data as JArray).ToString(Formatting.None))).Value,
        [DataObjectType.Null] = (FlatBufferBuilder builder, object data) => Quariro.Net.Serialization.Flatbuffers.NullData.CreateNullData(builder, true).Value,
        [DataObjectType.DimensionLine] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.DimensionLineData).ToFlatbuffers(builder).Value,
        [DataObjectType.Tag] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.TagData).ToFlatbuffers(builder).Value,
        [DataObjectType.Arrow2] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.Arrow2Data).ToFlatbuffers(builder).Value,
        [DataObjectType.DimensionAngular] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.DimensionAngularData).ToFlatbuffers(builder).Value,
        [DataObjectType.Legend] = (FlatBufferBuilder builder, object data) => (data as Quariro.Net.Model.Geometry.LegendData).ToFlatbuffers(builder).Value,
    };

    #endregion
}
