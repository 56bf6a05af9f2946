/*
 * Reads a JSON object whose "Type" field names a member of enum T into a new V, with the
 * subclass's ReadTarget supplying the Data object for that type. CanWrite is false, so the
 * serializer writes V with its normal rules.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quariro.Net.Model.Abstractions;

namespace Quariro.Net.Serialization;

public abstract class ContainerConverter<T, V> : JsonConverter
	where T : Enum
	where V : class, IContainer<T>, new()
{
	public override bool CanConvert(Type objectType)
	{
		return typeof(V).IsAssignableFrom(objectType);
	}

	public override bool CanWrite => false;

	public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, Newtonsoft.Json.JsonSerializer serializer)
	{
		var o = JObject.Load(reader);
		// "Type" is tried before "type". Enum.Parse is case-sensitive here and throws on a name T
		// lacks.
		var type = ReadType((o["Type"] ?? o["type"])!.Value<string>()!);
		var target = ReadTarget(type);
		var container = new V()
		{
			Data = target,
		};

		serializer.Populate(o.CreateReader(), container);

		return container;
	}

	public override void WriteJson(JsonWriter writer, object? value, Newtonsoft.Json.JsonSerializer serializer)
	{
		throw new NotImplementedException();
	}

	protected abstract object? ReadTarget(T type);

	private T ReadType(string value)
	{
		return (T)Enum.Parse(typeof(T), value);
	}

	private string WriteType(T value)
	{
		return Enum.GetName(typeof(T), value)!;
	}
}
