/*
 * Outcome of an email request: success (0) or error (1).
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quariro.Net.Model.Services.Email {
  public enum EmailResponseStatus {
    success,
    error
  }
}
