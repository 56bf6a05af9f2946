/*
 * Converts an arrow drawn between two points, with a size and a text label, to and from JSON
 * (through Newtonsoft attributes) and a FlatBuffers Arrow2Data table. FromFlatbuffers copies each
 * table field into the matching property. ToFlatbuffers writes the two point vectors and the text
 * string into the builder, then creates the table from their offsets.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;

namespace Quariro.Net.Model.Geometry;

public class Arrow2Data : GenericColorObject, IWrappedFlatbuffers<Serialization.Flatbuffers.Arrow2Data>
{
    [JsonProperty("from")]
    [JsonConverter(typeof(VectorConverter<(double x, double y, double z), double>))]
    public (double x, double y, double z) From { get; set; }

    [JsonProperty("to")]
    [JsonConverter(typeof(VectorConverter<(double x, double y, double z), double>))]
    public (double x, double y, double z) To { get; set; }

    [JsonProperty("size")]
    public double Size { get; set; }
    
    [JsonProperty("text")]
    public string Text { get; set; }

    public void FromFlatbuffers(Serialization.Flatbuffers.Arrow2Data fbObject)
    {
        // Components 0, 1 and 2 of each FlatBuffers vector become the x, y and z members of the
        // tuple.
        From = (fbObject.From(0), fbObject.From(1), fbObject.From(2));
        To = (fbObject.To(0), fbObject.To(1), fbObject.To(2));
        Text = fbObject.Text;
        Size = fbObject.Size;
    }

    /// <summary>
    /// The vector and string offsets are built as arguments, so they are written before
    /// CreateArrow2Data starts the table, as FlatBuffers requires for nested objects.
    /// </summary>
    public Google.FlatBuffers.Offset<Serialization.Flatbuffers.Arrow2Data> ToFlatbuffers(Google.FlatBuffers.FlatBufferBuilder builder)
        => Serialization.Flatbuffers.Arrow2Data.CreateArrow2Data(builder, 
            Serialization.Flatbuffers.Arrow2Data.CreateFromVector(builder, new [] {From.x, From.y, From.z}), 
            Serialization.Flatbuffers.Arrow2Data.CreateToVector(builder, new [] {To.x, To.y, To.z}), 
            builder.CreateString(Text),
            Size);
}
