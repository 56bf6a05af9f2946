/*
 * Converts a triangle mesh between five arrays and a FlatBuffers table whose vectors hold
 * fixed-size structs. ToFlatbuffers pushes each array's structs in their own order, and the
 * builder stores them back to front. FromFlatbuffers undoes that by reading every vector with
 * DecodeArray.ReversedRange. In both directions the shared geometry and material data follow the
 * mesh arrays, and on reading they are applied only when the buffer carries them.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Google.FlatBuffers;
using System;
using System.Linq;
using FB = Quariro.Net.Serialization.Flatbuffers;

namespace Quariro.Net.Model.Geometry
{
	/// <summary>
	/// Triangle mesh: vertices, normals, faces as vertex index triples, texture coordinates and
	/// vertex colours as RGB triples.
	/// </summary>
	public class MeshData : GenericMaterialObject, IWrappedFlatbuffers<FB.MeshData>
	{
		/// <summary>
		/// Every array starts empty, so a mesh whose arrays are never set writes empty vectors and
		/// reads back as empty arrays.
		/// </summary>
		[JsonConverter(typeof(EnumerableVectorConverter<(double, double, double)>))]
		public (double, double, double)[] Vertices { get; set; } = new (double, double, double)[0];

		[JsonConverter(typeof(EnumerableVectorConverter<(double, double, double)>))]
		public (double, double, double)[] Normals { get; set; } = new (double, double, double)[0];

		[JsonConverter(typeof(EnumerableVectorIntConverter<(int, int, int)>))]
		public (int, int, int)[] Faces { get; set; } = new (int, int, int)[0];

		[JsonConverter(typeof(EnumerableVectorConverter<(double, double)>))]
		public (double, double)[] TextureCoordinates { get; set; } = new (double, double)[0];

		[JsonConverter(typeof(EnumerableVectorIntConverter<(int, int, int)>))]
		public (int, int, int)[] Colors { get; set; } = new (int, int, int)[0];

		/// <summary>
		/// Every vector is stored back to front (see ToFlatbuffers) and read in reverse.
		/// </summary>
		public void FromFlatbuffers(FB.MeshData fbMesh)
		{
			// Example: vertices a, b, c are stored as c, b, a; ReversedRange(3) yields 2, 1, 0,
			// which restores a, b, c.
			Vertices = DecodeArray.ReversedRange(fbMesh.VerticesLength).Select(i => fbMesh.Vertices(i).Value)
				.Select(v => (v.V1, v.V2, v.V3)).ToArray();
			Normals = DecodeArray.ReversedRange(fbMesh.NormalsLength).Select(i => fbMesh.Normals(i).Value)
				.Select(v => (v.V1, v.V2, v.V3)).ToArray();
			// Faces are read from the same three-int struct type that holds the colours.
			Faces = DecodeArray.ReversedRange(fbMesh.FacesLength).Select(i => fbMesh.Faces(i).Value)
				.Select(f => (f.N1, f.N2, f.N3)).ToArray();
			TextureCoordinates = DecodeArray.ReversedRange(fbMesh.TextureCoordinatesLength).Select(i => fbMesh.TextureCoordinates(i).Value)
				.Select(t => (t.C1, t.C2)).ToArray();
			Colors = DecodeArray.ReversedRange(fbMesh.ColorsLength).Select(i => fbMesh.Colors(i).Value)
				.Select(c => (c.N1, c.N2, c.N3)).ToArray();
			if (fbMesh.GeometryCommon != null)
				FromFlatbuffers(fbMesh.GeometryCommon.Value);
			if (fbMesh.WithMaterial != null)
				FromFlatbuffers(fbMesh.WithMaterial.Value);
		}

		public Offset<FB.MeshData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			// Each struct vector is finished before the next one starts, and all of them before the
			// mesh table.
			VectorOffset Structs<T>(Action<FlatBufferBuilder, int> start, T[] items, Action<T> create)
			{
				// The Start call opens a vector sized for items.Length structs; each create call
				// then pushes one struct, and EndVector closes the vector and returns its offset.
				start(builder, items.Length);
				foreach (var item in items)
					create(item);
				return builder.EndVector();
			}

			var vertices = Structs(FB.MeshData.StartVerticesVector, Vertices, v => FB.Vertex.CreateVertex(builder, v.Item1, v.Item2, v.Item3));
			var normals = Structs(FB.MeshData.StartNormalsVector, Normals, v => FB.Vertex.CreateVertex(builder, v.Item1, v.Item2, v.Item3));
			// Faces are written with the VertexColor struct, the same three-int layout the reader
			// expects for them.
			var faces = Structs(FB.MeshData.StartFacesVector, Faces, f => FB.VertexColor.CreateVertexColor(builder, f.Item1, f.Item2, f.Item3));
			var textureCoordinates = Structs(FB.MeshData.StartTextureCoordinatesVector, TextureCoordinates, t => FB.TextureCoordinate.CreateTextureCoordinate(builder, t.Item1, t.Item2));
			var colors = Structs(FB.MeshData.StartColorsVector, Colors, c => FB.VertexColor.CreateVertexColor(builder, c.Item1, c.Item2, c.Item3));

			// The shared geometry and material data are built while the arguments are evaluated,
			// so they too come before the mesh table.
			return FB.MeshData.CreateMeshData(builder,
				vertices,
				normals,
				faces,
				textureCoordinates,
				colors,
				GeometryCommonToFlatbuffers(builder),
				WithMaterialToFlatbuffers(builder));
		}
	}
}
