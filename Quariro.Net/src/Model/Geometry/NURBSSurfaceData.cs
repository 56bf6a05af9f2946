/*
 * Converts a NURBS surface between its properties and a FlatBuffers table. Counts, degrees, knot
 * vectors and the planar flag are copied field by field. The flattened control points are pushed
 * struct by struct and are therefore stored reversed, which FromFlatbuffers undoes with
 * DecodeArray.ReversedRange. Shared geometry and material data come after the surface fields in
 * both directions.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Google.FlatBuffers;
using System.Linq;

namespace Quariro.Net.Model.Geometry
{
	/// <summary>
	/// NURBS surface: UCount by VCount control points (x, y, z, weight), flattened, with the degree
	/// and knot vector of each direction.
	/// </summary>
	public class NURBSSurfaceData : GenericMaterialObject, IWrappedFlatbuffers<Serialization.Flatbuffers.NURBSSurfaceData>
	{
		/// <summary>
		/// UCount and VCount are copied as given; nothing here checks that their product equals
		/// Points.Length, so 3 by 4 expects 12 points without that being enforced.
		/// </summary>
		public int UCount { get; set; }

		public int VCount { get; set; }

		public int UDegree { get; set; }

		public int VDegree { get; set; }

		public double[] UKnots { get; set; } = new double[0];

		public double[] VKnots { get; set; } = new double[0];

		[JsonConverter(typeof(EnumerableVectorConverter<(double, double, double, double)>))]
		public (double X, double Y, double Z, double Weight)[] Points { get; set; } = new (double, double, double, double)[0];

		public bool IsPlanar { get; set; }

		/// <summary>
		/// Points are stored back to front (see ToFlatbuffers) and read in reverse.
		/// </summary>
		public void FromFlatbuffers(Serialization.Flatbuffers.NURBSSurfaceData fbSurface)
		{
			UCount = fbSurface.UCount;
			VCount = fbSurface.VCount;
			UDegree = fbSurface.UDegree;
			VDegree = fbSurface.VDegree;
			// An empty knot vector in either direction becomes a fresh empty array instead of a
			// GetUKnotsArray or GetVKnotsArray result.
			UKnots = fbSurface.UKnotsLength == 0 ? new double[0] : fbSurface.GetUKnotsArray();
			VKnots = fbSurface.VKnotsLength == 0 ? new double[0] : fbSurface.GetVKnotsArray();
			Points = DecodeArray.ReversedRange(fbSurface.PointsLength).Select(index => fbSurface.Points(index).Value)
				.Select(c => (c.X, c.Y, c.Z, c.W)).ToArray();
			IsPlanar = fbSurface.IsPlanar;
			if (fbSurface.GeometryCommon != null)
				FromFlatbuffers(fbSurface.GeometryCommon.Value);
			if (fbSurface.WithMaterial != null)
				FromFlatbuffers(fbSurface.WithMaterial.Value);
		}

		public Offset<Serialization.Flatbuffers.NURBSSurfaceData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			// Both knot vectors are finished before the points vector is opened, because the
			// builder can build only one vector at a time.
			var uKnots = Serialization.Flatbuffers.NURBSSurfaceData.CreateUKnotsVector(builder, UKnots);
			var vKnots = Serialization.Flatbuffers.NURBSSurfaceData.CreateVKnotsVector(builder, VKnots);
			Serialization.Flatbuffers.NURBSSurfaceData.StartPointsVector(builder, Points.Length);
			foreach (var point in Points)
				Serialization.Flatbuffers.XYZW.CreateXYZW(builder, point.X, point.Y, point.Z, point.Weight);
			var points = builder.EndVector();

			return Serialization.Flatbuffers.NURBSSurfaceData.CreateNURBSSurfaceData(builder,
				UCount,
				VCount,
				UDegree,
				VDegree,
				uKnots,
				vKnots,
				points,
				IsPlanar,
				GeometryCommonToFlatbuffers(builder),
				WithMaterialToFlatbuffers(builder));
		}
	}
}
