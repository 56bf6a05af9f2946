/*
 * Carries a curve loop as degree, knot values and 3D points, and converts it to and from a
 * FlatBuffers table in which the points are stored as inline XYZ structs.
 */
using Google.FlatBuffers;
using Newtonsoft.Json;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using System.Collections.Generic;
using System.Linq;

namespace Quariro.Net.Model.Geometry.Internal
{
	public class LoopData : IWrappedFlatbuffers<Serialization.Flatbuffers.LoopData>
	{
		public int Degree { get; set; }

		public double[] Knots = new double[0];

		[JsonConverter(typeof(EnumerableVectorConverter<(double, double, double)>))]
		public IEnumerable<(double, double, double)> Points = new List<(double, double, double)>();

		public void FromFlatbuffers(Serialization.Flatbuffers.LoopData fbLoop)
		{
			Degree = fbLoop.Degree;
			// An empty knot vector yields a fresh empty array, which keeps Knots non-null for
			// ToFlatbuffers.
			Knots = fbLoop.KnotsLength == 0 ? new double[0] : fbLoop.GetKnotsArray();
			// Points becomes a deferred query over the buffer that is read again on each
			// enumeration. Its index order must match SerializePoints, whose structs the builder
			// writes back to front.
			Points = DecodeArray.ReversedRange(fbLoop.PointsLength)
				.Select(index => fbLoop.Points(index).Value)
				.Select(c => (c.X, c.Y, c.Z));
		}

		public Offset<Serialization.Flatbuffers.LoopData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			return Serialization.Flatbuffers.LoopData.CreateLoopData(builder,
				Degree,
				Knots.Length == 0 ? default : Serialization.Flatbuffers.LoopData.CreateKnotsVector(builder, Knots),
				SerializePoints(builder));
		}

		/// <summary>
		/// Structs must be created inline between StartPointsVector and EndVector, with nothing
		/// else built in between. No points gives a default offset.
		/// </summary>
		private VectorOffset SerializePoints(FlatBufferBuilder builder)
		{
			if (Points.Count() == 0) return default(VectorOffset);
			Serialization.Flatbuffers.LoopData.StartPointsVector(builder, Points.Count());
			Points.ToList().ForEach(
				point => Serialization.Flatbuffers.XYZ.CreateXYZ(builder, point.Item1, point.Item2, point.Item3));
			return builder.EndVector();
		}
	}
}
