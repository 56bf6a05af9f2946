/*
 * Names the two servers an auth context can target: Production or Staging.
 */
namespace Quariro.Net.Model {
  public enum AuthEnvironment {
    Production,
    Staging
  }
}
