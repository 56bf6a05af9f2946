/*
 * Converts an angular dimension between this object and its FlatBuffers table; for JSON, each
 * point and axis uses the three-entry vector converter. FromFlatbuffers copies every field out of
 * a read buffer, then the shared geometry data when it is present. ToFlatbuffers writes the point
 * vectors, the text and the shared data before it creates the table.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Google.FlatBuffers;

namespace Quariro.Net.Model.Geometry
{
	/// <summary>
	/// Angular dimension along an arc: the arc's plane (Center, XAxis, YAxis), its Radius and the
	/// angle interval MinAngle to MaxAngle, labelled with Text at the given Size.
	/// </summary>
	public class DimensionAngularData : GenericObject, IWrappedFlatbuffers<Serialization.Flatbuffers.DimensionAngularData>
	{
		[JsonConverter(typeof(VectorConverter<(double, double, double), double>))]
		public (double, double, double) Center { get; set; }

		[JsonConverter(typeof(VectorConverter<(double, double, double), double>))]
		public (double, double, double) XAxis { get; set; }

		[JsonConverter(typeof(VectorConverter<(double, double, double), double>))]
		public (double, double, double) YAxis { get; set; }

		public double Radius { get; set; }

		public double MinAngle { get; set; }

		public double MaxAngle { get; set; }

		public string Text { get; set; }

		public double Size { get; set; }

		public void FromFlatbuffers(Serialization.Flatbuffers.DimensionAngularData fbDimension)
		{
			// Each vector is read at indices 0 to 2, so the buffer must hold three entries each
			// for Center, XAxis and YAxis.
			Center = (fbDimension.Center(0), fbDimension.Center(1), fbDimension.Center(2));
			XAxis = (fbDimension.XAxis(0), fbDimension.XAxis(1), fbDimension.XAxis(2));
			YAxis = (fbDimension.YAxis(0), fbDimension.YAxis(1), fbDimension.YAxis(2));
			Radius = fbDimension.Radius;
			MinAngle = fbDimension.MinAngle;
			MaxAngle = fbDimension.MaxAngle;
			Text = fbDimension.Text;
			Size = fbDimension.Size;
			// The shared geometry overload runs only when the buffer has that table; otherwise the
			// inherited values are left as they were.
			if (fbDimension.GeometryCommon != null)
				FromFlatbuffers(fbDimension.GeometryCommon.Value);
		}

		public Offset<Serialization.Flatbuffers.DimensionAngularData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			// Arguments are evaluated left to right before the table is begun, so the three
			// vectors, the string and the shared data are all finished first, since FlatBuffers
			// does not allow nested building.
			return Serialization.Flatbuffers.DimensionAngularData.CreateDimensionAngularData(builder,
				Serialization.Flatbuffers.DimensionAngularData.CreateCenterVector(builder, new[] { Center.Item1, Center.Item2, Center.Item3 }),
				Serialization.Flatbuffers.DimensionAngularData.CreateXAxisVector(builder, new[] { XAxis.Item1, XAxis.Item2, XAxis.Item3 }),
				Serialization.Flatbuffers.DimensionAngularData.CreateYAxisVector(builder, new[] { YAxis.Item1, YAxis.Item2, YAxis.Item3 }),
				Radius,
				MinAngle,
				MaxAngle,
				builder.CreateString(Text),
				Size,
				GeometryCommonToFlatbuffers(builder));
		}
	}
}
