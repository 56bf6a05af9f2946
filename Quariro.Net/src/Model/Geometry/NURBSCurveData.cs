/*
 * Converts a NURBS curve between its arrays and a FlatBuffers table. The knots go through the
 * generated whole-array helpers, which keep their order. The control points are pushed one struct
 * at a time and so come back reversed, which FromFlatbuffers corrects. Shared geometry and
 * material data follow in both directions.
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
	/// NURBS curve: degree, knot vector and control points with their weights (x, y, z, weight).
	/// </summary>
	public class NURBSCurveData : GenericMaterialObject, IWrappedFlatbuffers<Serialization.Flatbuffers.NURBSCurveData>
	{
		public int Degree { get; set; }

		public double[] Knots { get; set; } = new double[0];

		[JsonConverter(typeof(EnumerableVectorConverter<(double, double, double, double)>))]
		public (double X, double Y, double Z, double Weight)[] Points { get; set; } = new (double, double, double, double)[0];

		/// <summary>
		/// Points are stored back to front (see ToFlatbuffers) and read in reverse.
		/// </summary>
		public void FromFlatbuffers(Serialization.Flatbuffers.NURBSCurveData fbCurve)
		{
			Degree = fbCurve.Degree;
			// An empty knot vector gives a fresh empty array instead of going through
			// GetKnotsArray.
			Knots = fbCurve.KnotsLength == 0 ? new double[0] : fbCurve.GetKnotsArray();
			Points = DecodeArray.ReversedRange(fbCurve.PointsLength).Select(index => fbCurve.Points(index).Value)
				.Select(c => (c.X, c.Y, c.Z, c.W)).ToArray();
			if (fbCurve.GeometryCommon != null)
				FromFlatbuffers(fbCurve.GeometryCommon.Value);
			if (fbCurve.WithMaterial != null)
				FromFlatbuffers(fbCurve.WithMaterial.Value);
		}

		public Offset<Serialization.Flatbuffers.NURBSCurveData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			var knots = Serialization.Flatbuffers.NURBSCurveData.CreateKnotsVector(builder, Knots);
			// Points are pushed in array order, so the buffer holds them last to first. Nothing
			// here checks the point count against Degree or the knots.
			Serialization.Flatbuffers.NURBSCurveData.StartPointsVector(builder, Points.Length);
			foreach (var point in Points)
				Serialization.Flatbuffers.XYZW.CreateXYZW(builder, point.X, point.Y, point.Z, point.Weight);
			var points = builder.EndVector();

			return Serialization.Flatbuffers.NURBSCurveData.CreateNURBSCurveData(builder,
				Degree,
				knots,
				points,
				GeometryCommonToFlatbuffers(builder),
				WithMaterialToFlatbuffers(builder));
		}
	}
}
