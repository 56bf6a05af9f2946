/*
 * Stores a 4×4 matrix as a sequence of four-value tuples and converts it to and from a FlatBuffers
 * Matrix4. Each tuple becomes one MatrixColumn entry holding a four-element vector in tuple order.
 */
using Google.FlatBuffers;
using Newtonsoft.Json;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using System.Collections.Generic;
using System.Linq;

namespace Quariro.Net.Model.Geometry.Internal
{
	public class Matrix4Data : IWrappedFlatbuffers<Serialization.Flatbuffers.Matrix4>
	{
		[JsonConverter(typeof(EnumerableVectorConverter<(double, double, double, double)>))]
		public IEnumerable<(double, double, double, double)> Rows { get; set; } = new List<(double, double, double, double)>();

		public void FromFlatbuffers(Serialization.Flatbuffers.Matrix4 fbObject)
		{
			var rows = new List<(double, double, double, double)>();
			for (var i = 0; i < fbObject.ColumnsLength; i++)
			{
				var matCol = fbObject.Columns(i).Value;
				// Each entry contributes one tuple from its values 0 to 3, so reading and writing
				// keep the same order.
				rows.Add((matCol.Column(0), matCol.Column(1), matCol.Column(2), matCol.Column(3)));
			}

			Rows = rows;
		}


		public Offset<Serialization.Flatbuffers.Matrix4> ToFlatbuffers(FlatBufferBuilder builder)
		{
			// Each inner column vector and column table is built inside Select, and ToArray
			// finishes them all before the outer vector is created. An empty Rows writes a default
			// offset.
			var matrix4Columns = Rows.Count() == 0 ? default : Serialization.Flatbuffers.Matrix4.CreateColumnsVector(builder, 
					Rows.Select(row => Serialization.Flatbuffers.MatrixColumn.CreateMatrixColumn(builder,
							Serialization.Flatbuffers.MatrixColumn.CreateColumnVector(builder, new [] { row.Item1, row.Item2, row.Item3, row.Item4 }))).ToArray());

			return Serialization.Flatbuffers.Matrix4.CreateMatrix4(builder, matrix4Columns);
		}
	}
}
