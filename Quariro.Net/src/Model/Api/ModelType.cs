/*
 * Distinguishes the two model kinds, quariro and grasshopper, named in lowercase.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quariro.Net.Model.Api {
  public enum ModelType {
    quariro,
    grasshopper
  }
}
