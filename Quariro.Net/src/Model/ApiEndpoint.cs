/*
 * Selects between the default API and the asynchronous API endpoint.
 */
namespace Quariro.Net.Model {
  public enum ApiEndpoint {
    DefaultApi, 
    AsyncApi
  }
}
