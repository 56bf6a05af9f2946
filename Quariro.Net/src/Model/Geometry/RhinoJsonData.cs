/*
 * Carries an object type and a string-to-string map of raw JSON entries. It converts them to and
 * from a FlatBuffers table whose entries are key/value RawJson tables.
 */
using Google.FlatBuffers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Quariro.Net.Model.Structures;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using System.Collections.Generic;
using System.Linq;

namespace Quariro.Net.Model.Geometry
{
	public class RhinoJsonData : IWrappedFlatbuffers<Serialization.Flatbuffers.RhinoJsonData>
	{
		[JsonConverter(typeof(StringEnumConverter))]
		public DataObjectType Type;

		public Dictionary<string, string> RawJson { get; set; } = new Dictionary<string, string>();

		public void FromFlatbuffers(Serialization.Flatbuffers.RhinoJsonData fbRhinoJson)
		{
			// The numeric values of DataObjectType and RhinoDataObjectType must correspond, since
			// the enum is cast in both directions, through sbyte on write.
			Type = (DataObjectType) fbRhinoJson.Type;
			for (var i = 0; i < fbRhinoJson.RawJsonLength; i++ )
			{
				var raw = fbRhinoJson.RawJson(i).Value;
				// RawJson is not cleared first, so Dictionary.Add throws on a key already present,
				// including one added by an earlier call.
				RawJson.Add(raw.Key, raw.Value);
			}
		}

		public Offset<Serialization.Flatbuffers.RhinoJsonData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			return Serialization.Flatbuffers.RhinoJsonData.CreateRhinoJsonData(builder,
				(Serialization.Flatbuffers.RhinoDataObjectType) (sbyte) Type,
				SerializeRhinoJson(builder, RawJson));
		}

		private VectorOffset SerializeRhinoJson(FlatBufferBuilder builder, Dictionary<string, string> rawJson)
		{
			return Serialization.Flatbuffers.RhinoJsonData.CreateRawJsonVector(builder,
				rawJson.Select(item => Serialization.Flatbuffers.RawJson.CreateRawJson(builder,
					builder.CreateString(item.Key),
					builder.CreateString(item.Value))).ToArray());
		}
	}
}
