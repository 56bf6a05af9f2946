/*
 * Seven HTTP methods, numbered from GET (0) to OPTIONS (6).
 */
namespace Quariro.Net.Model.Services {
  public enum HTTPVerb {
    GET,
    HEAD,
    POST,
    DELETE,
    PATCH,
    PUT,
    OPTIONS
  }
}
