/*
 * Converts 3D text, its string, size, height and font, to and from FlatBuffers. Common geometry
 * and material are read through the inherited overloads and written through the inherited helpers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Google.FlatBuffers;

namespace Quariro.Net.Model.Geometry
{
	public class Text3DData : GenericMaterialObject, IWrappedFlatbuffers<Serialization.Flatbuffers.Text3DData>
	{
		public string Text { get; set; }

		public double Size { get; set; }

		public double Height { get; set; }

		/// <summary>
		/// Written to JSON as the enum name rather than its number.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public FontType Font { get; set; }

		public void FromFlatbuffers(Serialization.Flatbuffers.Text3DData fbText3D)
		{
			Text = fbText3D.Text;
			Size = fbText3D.Size;
			Height = fbText3D.Height;
			// FontType and the FlatBuffers FontType are cast by number in both directions, so
			// their values must correspond; the write goes through sbyte.
			Font = (FontType) fbText3D.Font;

			if (fbText3D.GeometryCommon != null)
				FromFlatbuffers(fbText3D.GeometryCommon.Value);
			if (fbText3D.WithMaterial != null) 
				FromFlatbuffers(fbText3D.WithMaterial.Value);
		}

		public Offset<Serialization.Flatbuffers.Text3DData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			return Serialization.Flatbuffers.Text3DData.CreateText3DData(builder,
				builder.CreateString(Text),
				Size,
				Height,
				(Serialization.Flatbuffers.FontType) (sbyte) Font,
				GeometryCommonToFlatbuffers(builder),
				WithMaterialToFlatbuffers(builder));
		}
	}
}
