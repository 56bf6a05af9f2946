/*
 * Converts a polyline, its point list and closed flag, to and from FlatBuffers. The
 * common-geometry and material parts go to the inherited GenericMaterialObject overloads.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Google.FlatBuffers;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Quariro.Net.Model.Geometry
{
	public class PolylineData : GenericMaterialObject, IWrappedFlatbuffers<Serialization.Flatbuffers.PolylineData>
	{
		[JsonConverter(typeof(EnumerableVectorConverter<(double, double, double)>))]
		public IEnumerable<(double X, double Y, double Z)> Points = new List<(double, double, double)>();
		public bool Closed { get; set; }

		public void FromFlatbuffers(Serialization.Flatbuffers.PolylineData fbPolyline)
		{
			// Deferred query over the buffer. Its index order must match SerializePoints, which
			// adds structs in list order while the builder writes back to front.
			Points = DecodeArray.ReversedRange(fbPolyline.PointsLength).Select(index => fbPolyline.Points(index).Value)
				.Select(c => (c.X, c.Y, c.Z));
			Closed = fbPolyline.Closed;	
			// Overload resolution picks the inherited method taking the common-geometry table. An
			// absent table skips the call.
			if (fbPolyline.GeometryCommon != null) 
				FromFlatbuffers(fbPolyline.GeometryCommon.Value);
			if (fbPolyline.WithMaterial != null) 
				FromFlatbuffers(fbPolyline.WithMaterial.Value);
		}

		public Offset<Serialization.Flatbuffers.PolylineData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			return Serialization.Flatbuffers.PolylineData.CreatePolylineData(builder,
					SerializePoints(builder),
					Closed,
					GeometryCommonToFlatbuffers(builder),
					WithMaterialToFlatbuffers(builder));
		}

		/// <summary>
		/// An empty list returns a default offset; otherwise the structs are created inline inside
		/// the open vector.
		/// </summary>
		private VectorOffset SerializePoints(FlatBufferBuilder builder)
		{
			if (Points.Count() == 0) return default(VectorOffset);
			Serialization.Flatbuffers.PolylineData.StartPointsVector(builder, Points.Count());
			Points.ToList().ForEach(
				point => Serialization.Flatbuffers.XYZ.CreateXYZ(builder, point.Item1, point.Item2, point.Item3));
			return builder.EndVector();
		}
	}
}
