/*
 * Chooses whether resource-type permissions apply per type or per object.
 */
namespace Quariro.Net.Model.Api {
  public enum ResourceTypePermType {
    PER_TYPE,
    PER_OBJECT
  }
}
