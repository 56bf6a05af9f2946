/*
 * Reads the whole stream into a string, then deserializes it with JsonConvert.
 */
using Newtonsoft.Json;

namespace Quariro.Net.Serialization;

public static class JsonSerializer
{
	public static T? Deserialize<T>(Stream stream) where T : class
		=> JsonConvert.DeserializeObject<T>(new StreamReader(stream).ReadToEnd());
}
