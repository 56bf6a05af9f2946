/*
 * Response formats, json (0) or raw (1).
 */
namespace Quariro.Net.Model.Services {
  public enum ResponseType {
    json,
    raw,
  }
}
