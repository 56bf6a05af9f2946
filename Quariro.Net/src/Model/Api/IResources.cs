/*
 * Defines the JSON shape of REST resources, each with a url and id, and of paged lists holding a
 * count, next and previous links and a results array.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Services;
using Quariro.Net.Model.Structures;

namespace Quariro.Net.Model.Api {
  public interface IRestResource {
    [JsonProperty("url")] public string Url { get; set; }

    [JsonProperty("id")] public int Id { get; set; }
  }

  public interface IResourceList<T> where T : class, IRestResource {
    [JsonProperty("count")] public int Count { get; set; }

    [JsonProperty("next")] public string Next { get; set; }

    [JsonProperty("previous")] public string Previous { get; set; }

    [JsonProperty("results")] public T[] Results { get; set; }
  }
}
