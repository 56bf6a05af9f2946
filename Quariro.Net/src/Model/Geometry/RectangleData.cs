/*
 * Converts a rectangle, given by optional width and height and by X and Y interval pairs, to and
 * from FlatBuffers. Common geometry and material go through the inherited GenericMaterialObject
 * helpers.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Google.FlatBuffers;
using System;

namespace Quariro.Net.Model.Geometry
{
	public class RectangleData : GenericMaterialObject, IWrappedFlatbuffers<Serialization.Flatbuffers.RectangleData>
	{
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Double? Width { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Double? Height { get; set; }

		[JsonProperty("xInterval"), JsonConverter(typeof(VectorConverter<(double, double), double>))]
		public (double, double) XInterval { get; set; }

		[JsonProperty("yInterval"), JsonConverter(typeof(VectorConverter<(double, double), double>))]
		public (double, double) YInterval { get; set; }

		public void FromFlatbuffers(Serialization.Flatbuffers.RectangleData fbRectangle)
		{
			Width = fbRectangle.Width;
			Height = fbRectangle.Height;
			// Only entries 0 and 1 are read, so each interval vector in the buffer must hold at
			// least two values. Any extra values are ignored.
			XInterval = (fbRectangle.XInterval(0), fbRectangle.XInterval(1));
			YInterval = (fbRectangle.YInterval(0), fbRectangle.YInterval(1));

			if (fbRectangle.GeometryCommon != null) 
				FromFlatbuffers(fbRectangle.GeometryCommon.Value);
			if (fbRectangle.WithMaterial != null) 
				FromFlatbuffers(fbRectangle.WithMaterial.Value);
		}

		public Offset<Serialization.Flatbuffers.RectangleData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			// Both intervals are always written as two-element vectors, even when zero; for
			// example, XInterval (-2.5, 2.5) becomes [-2.5, 2.5]. All vectors and helper offsets
			// are built before the rectangle table starts.
			return Serialization.Flatbuffers.RectangleData.CreateRectangleData(builder,					
					Width,
					Height, 
					Serialization.Flatbuffers.RectangleData.CreateXIntervalVector(builder, new [] { XInterval.Item1, XInterval.Item2}),
					Serialization.Flatbuffers.RectangleData.CreateYIntervalVector(builder, new [] { YInterval.Item1, YInterval.Item2}),
					GeometryCommonToFlatbuffers(builder),
					WithMaterialToFlatbuffers(builder));
		}
	}
}
