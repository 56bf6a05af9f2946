/*
 * Pairs an enum type tag, serialized as its member name, with untyped data.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quariro.Net.Model.Abstractions {
  public interface IContainer<T> where T : Enum {
    [JsonConverter(typeof(StringEnumConverter))]
    public T Type { get; set; }
    public object Data { get; set; }
  }
}
