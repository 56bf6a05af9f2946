/*
 * Converts a sphere, stored only as its radius, to and from FlatBuffers. Common geometry and
 * material parts are read through the inherited overloads when present and written through the
 * inherited helpers.
 */
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Google.FlatBuffers;

namespace Quariro.Net.Model.Geometry
{
	public class SphereData : GenericMaterialObject, IWrappedFlatbuffers<Serialization.Flatbuffers.SphereData>
	{
		public double Radius { get; set; }

		public void FromFlatbuffers(Serialization.Flatbuffers.SphereData fbSphere)
		{
			Radius = fbSphere.Radius;
			if (fbSphere.GeometryCommon != null) 
				FromFlatbuffers(fbSphere.GeometryCommon.Value);
			if (fbSphere.WithMaterial != null) 
				FromFlatbuffers(fbSphere.WithMaterial.Value);
		}

		/// <summary>
		/// The helper offsets are built as arguments before the sphere table opens.
		/// </summary>
		public Offset<Serialization.Flatbuffers.SphereData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			return Serialization.Flatbuffers.SphereData.CreateSphereData(builder,
				Radius,
				GeometryCommonToFlatbuffers(builder),
				WithMaterialToFlatbuffers(builder));
		}
	}
}
