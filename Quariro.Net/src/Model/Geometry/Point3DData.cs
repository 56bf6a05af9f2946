/*
 * Copies a point's three coordinates between this object and its FlatBuffers table, along with the
 * shared geometry and material data. On reading, each shared part is taken only when the buffer
 * holds it.
 */
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Google.FlatBuffers;

namespace Quariro.Net.Model.Geometry
{
	/// <summary>
	/// A point with optional common geometry data and material.
	/// </summary>
	public class Point3DData : GenericMaterialObject, IWrappedFlatbuffers<Serialization.Flatbuffers.Point3DData>
	{
		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }

		public void FromFlatbuffers(Serialization.Flatbuffers.Point3DData fbPoint)
		{
			X = fbPoint.X;
			Y = fbPoint.Y;
			Z = fbPoint.Z;
			if (fbPoint.GeometryCommon != null)
				FromFlatbuffers(fbPoint.GeometryCommon.Value);
			if (fbPoint.WithMaterial != null)
				FromFlatbuffers(fbPoint.WithMaterial.Value);
		}

		public Offset<Serialization.Flatbuffers.Point3DData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			// Both shared parts are built as arguments, before the point table is begun.
			return Serialization.Flatbuffers.Point3DData.CreatePoint3DData(builder,
				X,
				Y,
				Z,
				GeometryCommonToFlatbuffers(builder),
				WithMaterialToFlatbuffers(builder));
		}
	}
}
