using Newtonsoft.Json;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Google.FlatBuffers;

namespace Quariro.Net.Model.Geometry
{
	/// <summary>
	/// A line segment from From to To, with optional common geometry and material data.
	/// </summary>
	public class LineData : GenericMaterialObject, IWrappedFlatbuffers<Serialization.Flatbuffers.LineData>
	{
		[JsonConverter(typeof(VectorConverter<(double, double, double), double>))]
		public (double, double, double) From { get; set; }

		[JsonConverter(typeof(VectorConverter<(double, double, double), double>))]
		public (double, double, double) To { get; set; }

		/// <summary>
		/// From and To are read at indices 0 to 2, so both vectors must hold three entries.
		/// </summary>
		public void FromFlatbuffers(Serialization.Flatbuffers.LineData fbLine)
		{
			From = (fbLine.From(0), fbLine.From(1), fbLine.From(2));
			To = (fbLine.To(0), fbLine.To(1), fbLine.To(2));
			if (fbLine.GeometryCommon != null)
				FromFlatbuffers(fbLine.GeometryCommon.Value);
			if (fbLine.WithMaterial != null)
				FromFlatbuffers(fbLine.WithMaterial.Value);
		}

		public Offset<Serialization.Flatbuffers.LineData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			return Serialization.Flatbuffers.LineData.CreateLineData(builder,
				Serialization.Flatbuffers.LineData.CreateFromVector(builder, new[] { From.Item1, From.Item2, From.Item3 }),
				Serialization.Flatbuffers.LineData.CreateToVector(builder, new[] { To.Item1, To.Item2, To.Item3 }),
				GeometryCommonToFlatbuffers(builder),
				WithMaterialToFlatbuffers(builder));
		}
	}
}
