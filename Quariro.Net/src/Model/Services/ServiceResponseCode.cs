/*
 * Error codes carried by IRhinoServiceError, numbered by position: Unknown is 0 and ModelLoadError
 * 6, so inserting a member renumbers every later code.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quariro.Net.Model.Services {
  public enum ServiceResponseCode {
    // Quariro response codes
    Unknown,
    MaxAgeReached,
    MaxRetriesExceeded,
    InvalidMessagePayload,
    NotPermitted,
    NotFound,

    // Rhino response codes
    ModelLoadError,
    ServiceTimeout,
    Unprocessable,

    ClientTimeout,
    MultipleErrors,
    MaxRequestSizeExceeded,
    MaxResponseSizeExceeded,

    RateLimitExceeded,
  }
}
