/*
 * Maps a linear dimension between its JSON form and its FlatBuffers table. FromFlatbuffers copies
 * both endpoints, the label and its size, then the shared geometry data if the buffer has it.
 * ToFlatbuffers builds the endpoint vectors and the string before the table.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Google.FlatBuffers;

namespace Quariro.Net.Model.Geometry
{
	/// <summary>
	/// Linear dimension between From and To, labelled with Text at the given Size.
	/// </summary>
	public class DimensionLineData : GenericObject, IWrappedFlatbuffers<Serialization.Flatbuffers.DimensionLineData>
	{
		[JsonConverter(typeof(VectorConverter<(double, double, double), double>))]
		public (double, double, double) From { get; set; }

		[JsonConverter(typeof(VectorConverter<(double, double, double), double>))]
		public (double, double, double) To { get; set; }

		public string Text { get; set; }

		public double Size { get; set; }

		public void FromFlatbuffers(Serialization.Flatbuffers.DimensionLineData fbDimension)
		{
			// From and To are read at indices 0 to 2, so each buffer vector needs three entries.
			From = (fbDimension.From(0), fbDimension.From(1), fbDimension.From(2));
			To = (fbDimension.To(0), fbDimension.To(1), fbDimension.To(2));
			Text = fbDimension.Text;
			Size = fbDimension.Size;
			if (fbDimension.GeometryCommon != null)
				FromFlatbuffers(fbDimension.GeometryCommon.Value);
		}

		public Offset<Serialization.Flatbuffers.DimensionLineData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			// The two endpoint vectors, the text string and the shared data are built while the
			// arguments are evaluated, ahead of the table itself.
			return Serialization.Flatbuffers.DimensionLineData.CreateDimensionLineData(builder,
				Serialization.Flatbuffers.DimensionLineData.CreateFromVector(builder, new[] { From.Item1, From.Item2, From.Item3 }),
				Serialization.Flatbuffers.DimensionLineData.CreateToVector(builder, new[] { To.Item1, To.Item2, To.Item3 }),
				builder.CreateString(Text),
				Size,
				GeometryCommonToFlatbuffers(builder));
		}
	}
}
