/*
 * Response outcome numbered from 1, Success or Error; 0 matches neither.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quariro.Net.Model.Services {
  public enum ServiceResponseStatus {
    Success = 1,
    Error = 2
  }
}
