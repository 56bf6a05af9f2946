using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Quariro.Net.Serialization;

/// <summary>
/// This converter handles all <see cref="ValueTuple"/> types without the
/// need to constantly rewrite them, whilst also working with ValueTuple's
/// built-in value naming of "Item1", "Item2", etc.
/// </summary>
public class VectorConverter<T, K> : JsonConverter
{
	public override bool CanConvert(Type type)
	{
		return false;
	}

	public override object ReadJson(JsonReader reader, Type objectType, object? existingValue, Newtonsoft.Json.JsonSerializer serializer)
	{
		if (reader.TokenType == JsonToken.Null)
		{
			return null!;
		}

		var array = serializer.Deserialize<JArray>(reader)!;
		// Only 1 to 5 items are accepted; the cast to T fails if the array length does not match
		// T's arity.
		return (T)ArrayToTuple(array.ToObject<K[]>()!);
	}

	public override void WriteJson(JsonWriter writer, object? value, Newtonsoft.Json.JsonSerializer serializer)
	{
		// Write in the same way we read
		serializer.Serialize(writer, TupleToArray<K>(value!));
	}

	private V[] TupleToArray<V>(object value)
	{
		return value switch
		{
			ValueTuple<V> t => [t.Item1],
			ValueTuple<V, V> t => [t.Item1, t.Item2],
			ValueTuple<V, V, V> t => [t.Item1, t.Item2, t.Item3],
			ValueTuple<V, V, V, V> t => [t.Item1, t.Item2, t.Item3, t.Item4],
			ValueTuple<V, V, V, V, V> t => [t.Item1, t.Item2, t.Item3, t.Item4, t.Item5],
			_ => throw new NotImplementedException($"Tuple type {value.GetType()}"),
		};
	}

	private object ArrayToTuple<V>(V[] value)
	{
		return value.Count() switch
		{
			1 => new ValueTuple<V>(value[0]),
			2 => new ValueTuple<V, V>(value[0], value[1]),
			3 => new ValueTuple<V, V, V>(value[0], value[1], value[2]),
			4 => new ValueTuple<V, V, V, V>(value[0], value[1], value[2], value[3]),
			5 => new ValueTuple<V, V, V, V, V>(value[0], value[1], value[2], value[3], value[4]),
			_ => throw new NotImplementedException($"Tuple length {value.Count()}"),
		};
	}
}
