/*
 * Converts a text tag, made of an origin point, a string and a size, to and from FlatBuffers.
 * Unlike the material-bearing types here, it passes no common-geometry or material parts to the
 * buffer.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Google.FlatBuffers;

namespace Quariro.Net.Model.Geometry
{
	public class TagData : GenericObject, IWrappedFlatbuffers<Serialization.Flatbuffers.TagData>
	{
		[JsonProperty("origin"), JsonConverter(typeof(VectorConverter<(double, double, double), double>))]
		public (double, double, double) Origin;

		[JsonProperty("text")]
		public string Text;

		[JsonProperty("size")]
		public double Size;

		public void FromFlatbuffers(Serialization.Flatbuffers.TagData fbObject)
		{
			Origin = (fbObject.Origin(0), fbObject.Origin(1), fbObject.Origin(2));
			Text = fbObject.Text;
			Size = fbObject.Size;
		}

		public Offset<Serialization.Flatbuffers.TagData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			// The origin vector and text string are created as arguments before CreateTagData
			// opens the tag table.
			return Serialization.Flatbuffers.TagData.CreateTagData(builder,
				Serialization.Flatbuffers.TagData.CreateOriginVector(builder, new[] { Origin.Item1, Origin.Item2, Origin.Item3 }),
				builder.CreateString(Text),
				Size);
		}
	}
}
