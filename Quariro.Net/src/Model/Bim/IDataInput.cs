/*
 * A named input with instructions, typed by DataInputType, whose JSON DataInputConverter reads and
 * writes.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Abstractions;

namespace Quariro.Net.Model.Bim {
  [JsonConverter(typeof(DataInputConverter))]
  public interface IDataInput : IContainer<DataInputType> {
    public string Name { get; set; }
    public string Instructions { get; set; }
  }
}
