/*
 * Selects the authorization scheme for a token: API key or JWT.
 */
namespace Quariro.Net.Model {
  public enum AuthType {
    ApiKey,
    JWT
  }
}
