using Quariro.Net.Model;

namespace Quariro.Net.Adapters;

/// <summary>
/// Adapter interface for adapting the API client to different frontends.
/// </summary>
public interface IApiAdapter
{
    /// <summary>
    /// Creates an Authorization HTTP header value for <paramref name="type"/> of authorization.
    /// </summary>
    /// <returns>A <see cref="string"/> Authorization HTTP header value.</returns>
    string CreateAuthHeader(AuthType type, string token);

    /// <summary>
    /// Creates an absolute endpoint path for the given <paramref name="environment"/>.
    /// </summary>
    /// <returns>A absolute <see cref="string"/> endpoint path.</returns>
    string CreateEndpoint(AuthEnvironment environment, string path);

    /// <summary>
    /// Creates an absolute endpoint path for the given <paramref name="path"/>.
    /// </summary>
    /// <returns>A absolute <see cref="string"/> endpoint path.</returns>
    string CreatePath(string path);

    /// <summary>
    /// Additional client headers to be sent with each request.
    /// </summary>
    IEnumerable<(string Name, string Value)> AdditionalHeaders { get; }
}
