using Newtonsoft.Json;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Google.FlatBuffers;
using System.Linq;
using Color = System.Drawing.Color;

namespace Quariro.Net.Model.Geometry
{
	/// <summary>
	/// A colour legend: one colour per label, shown as Type.
	/// </summary>
	public class LegendData : ILegend, IWrappedFlatbuffers<Serialization.Flatbuffers.LegendData>
	{
		[JsonProperty(ItemConverterType = typeof(Serialization.ColorConverter))]
		public IEnumerable<Color> Colors { get; set; } = new List<Color>();

		public IEnumerable<string> Labels { get; set; } = new List<string>();

		public LegendType Type { get; set; }

		/// <summary>
		/// Each colour is read at indices 0 to 2 (r, g, b); alpha comes back as 255.
		/// </summary>
		public void FromFlatbuffers(Serialization.Flatbuffers.LegendData fbLegend)
		{
			Colors = Enumerable.Range(0, fbLegend.ColorsLength).Select(i => fbLegend.Colors(i).Value)
				.Select(c => Color.FromArgb(c.Rgb(0), c.Rgb(1), c.Rgb(2))).ToList();
			Labels = Enumerable.Range(0, fbLegend.LabelsLength).Select(i => fbLegend.Labels(i)).ToList();
			Type = (LegendType)fbLegend.Type;
		}

		/// <summary>
		/// Type goes through sbyte, so its values must fit the signed byte used by the buffer enum.
		/// </summary>
		public Offset<Serialization.Flatbuffers.LegendData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			var labels = Serialization.Flatbuffers.LegendData.CreateLabelsVector(builder,
				Labels.Select(label => builder.CreateString(label)).ToArray());
			var colors = Serialization.Flatbuffers.LegendData.CreateColorsVector(builder,
				Colors.Select(color => Serialization.Flatbuffers.RGBColor.CreateRGBColor(builder,
					Serialization.Flatbuffers.RGBColor.CreateRgbVector(builder, new int[] { color.R, color.G, color.B }))).ToArray());

			return Serialization.Flatbuffers.LegendData.CreateLegendData(builder,
				labels,
				colors,
				(Serialization.Flatbuffers.LegendType)(sbyte)Type);
		}
	}
}
