using Quariro.Net.Model.Services;

namespace Quariro.Net.Api {
  /// <summary>
  /// Sends outbound HTTP through the platform rather than directly, so the call can be billed to an
  /// organisation.
  /// </summary>
  public interface IEgressClient {
    /// <summary>
    /// Issues an outgoing HTTP request.
    /// </summary>
    /// <param name="request">A valid HTTP request model.</param>
    /// <param name="orgSlug">Will be charged to this organisation (if not null).</param>
    /// <returns>An HTTP response object.</returns>
    ValueTask<EgressHTTPResponse> EgressRequest(EgressHTTPRequest request, string orgSlug);
  }
}
