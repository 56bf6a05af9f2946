/*
 * Converts System.Drawing.Color to and from a JSON object with "r", "g" and "b" integer fields.
 * Alpha is never written and reads back as fully opaque.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing;

namespace Quariro.Net.Serialization;

public class ColorConverter : JsonConverter
{
	public override bool CanConvert(Type type)
	{
		return false;
	}

	public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, Newtonsoft.Json.JsonSerializer serializer)
	{
		if (reader.TokenType == JsonToken.Null)
		{
			return null;
		}

		var o = JObject.Load(reader);

		// A missing channel or one outside FromArgb's 0 to 255 range throws here and is reported
		// with the whole object's text.
		try
		{
			var r = (int)o["r"];
			var g = (int)o["g"];
			var b = (int)o["b"];

			return Color.FromArgb(r, g, b);
		}
		catch
		{
			throw new JsonException($"Could not create Color from {o}");
		}
	}

	public override void WriteJson(JsonWriter writer, object? value, Newtonsoft.Json.JsonSerializer serializer)
	{
		if (value is Color color)
		{
			var o = new JObject()
			{
				{ "r", color.R },
				{ "g", color.G },
				{ "b", color.B },
			};

			o.WriteTo(writer);
		}
		else
		{
			throw new NotImplementedException($"Could not convert object type {value.GetType()} to color");
		}
	}
}
