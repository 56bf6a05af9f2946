/*
 * Converts between a JSON array of numeric arrays and a T[] of double tuples, such as [[1, 2], [3,
 * 4]] and two (double, double) items. Reading turns each inner array into a tuple of its own
 * length and casts it to T. Writing turns each tuple back into a double array, then serializes the
 * outer array. Only one to five items per tuple are handled.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Quariro.Net.Serialization;

public class EnumerableVectorConverter<T> : JsonConverter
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

		// Each outer element must be an array, and the built tuple must match T, so an inner array
		// of 3 under T = (double, double) makes Cast throw.
		return serializer.Deserialize<JArray>(reader)!
			.Cast<JArray>()
			.Select(jarr => ArrayToTuple(jarr.ToObject<double[]>()!))
			.Cast<T>()
			.ToArray();
	}

	public override void WriteJson(JsonWriter writer, object? value, Newtonsoft.Json.JsonSerializer serializer)
	{
		// A string is rejected first because it would otherwise pass as a sequence of chars.
		if (value is string asString)
		{
			throw new Exception("Received invalid value type $" + value.GetType().Name);
		}

		if (value is not System.Collections.IEnumerable asEnumerable)
		{
			throw new Exception("Received invalid value type $" + value.GetType().Name);
		}

		List<object> newList = new List<object>();
		foreach (var element in asEnumerable)
		{
			// Only double tuples match, so an (int, int) element throws.
			newList.Add(TupleToArray<double>(element));
		}
		serializer.Serialize(writer, newList.ToArray());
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

	/// <summary>
	/// Builds a tuple of the array's length, one to five items, the same shapes TupleToArray writes.
	/// </summary>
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
