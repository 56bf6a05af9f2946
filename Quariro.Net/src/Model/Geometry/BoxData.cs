/*
 * Describes a box as three min/max intervals, one for each of the X, Y and Z axes, plus inherited
 * common geometry and material data. In JSON the intervals use the keys xInterval, yInterval and
 * zInterval and pass through VectorConverter. FromFlatbuffers and ToFlatbuffers map each interval
 * to a two-element FlatBuffers vector.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;

namespace Quariro.Net.Model.Geometry;

public class BoxData : GenericMaterialObject, IWrappedFlatbuffers<Serialization.Flatbuffers.BoxData>
{
    [JsonProperty("xInterval")]
    [JsonConverter(typeof(VectorConverter<(double min, double max), double>))]
    public (double min, double max) XInterval { get; set; }
    [JsonProperty("yInterval")]
    [JsonConverter(typeof(VectorConverter<(double min, double max), double>))]
    public (double min, double max) YInterval { get; set; }
    [JsonProperty("zInterval")]
    [JsonConverter(typeof(VectorConverter<(double min, double max), double>))]
    public (double min, double max) ZInterval { get; set; }

    public void FromFlatbuffers(Serialization.Flatbuffers.BoxData fbBox)
    {
        // Element 0 becomes min and element 1 becomes max, with no check that min ≤ max, so a
        // stored (5, 2) is kept exactly as given.
        XInterval = (fbBox.XInterval(0), fbBox.XInterval(1));
        YInterval = (fbBox.YInterval(0), fbBox.YInterval(1));
        ZInterval = (fbBox.ZInterval(0), fbBox.ZInterval(1));
        
        // Sub-tables are applied only when present, after the intervals are set.
        if (fbBox.GeometryCommon != null)
            FromFlatbuffers(fbBox.GeometryCommon.Value);

        if (fbBox.WithMaterial != null)
            FromFlatbuffers(fbBox.WithMaterial.Value);
    }

    /// <summary>
    /// Each interval is written in the order min, then max, which is the order FromFlatbuffers
    /// reads. A round trip of XInterval = (0, 2.5) therefore yields (0, 2.5) again.
    /// </summary>
    public Google.FlatBuffers.Offset<Serialization.Flatbuffers.BoxData> ToFlatbuffers(Google.FlatBuffers.FlatBufferBuilder builder)
        => Serialization.Flatbuffers.BoxData.CreateBoxData(
            builder, 
            Serialization.Flatbuffers.BoxData.CreateXIntervalVector(builder, new[] {XInterval.min, XInterval.max}), 
            Serialization.Flatbuffers.BoxData.CreateYIntervalVector(builder, new[] {YInterval.min, YInterval.max}), 
            Serialization.Flatbuffers.BoxData.CreateZIntervalVector(builder, new[] {ZInterval.min, ZInterval.max}), 
            GeometryCommonToFlatbuffers(builder), 
            WithMaterialToFlatbuffers(builder));
}
