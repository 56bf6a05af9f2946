using System.Net.Http;
using Quariro.Net.Model;

namespace Quariro.Net.Api.Abstractions {
  /// <summary>
  /// Aggregate client that combines every per-area client with the user, project and raw HTTP
  /// calls.
  /// </summary>
  public interface IClient : IEgressClient,
    IModelClient,
    IAssetClient,
    INaiveResourceClient,
    IResourceClient,
    IDigitalServiceClient,
    IOrganizationClient
  {
    /// <summary>
    /// Gets the current user for the given auth context
    /// </summary>
    ValueTask<IUser> GetUser();
    
    /// <summary>
    /// Fetch an arbitrary project by slug.
    /// </summary>
    ValueTask<IProject> GetProject(string slug);

    /// <summary>
    /// Fetch an http response message for arbitrary endpoint
    /// </summary>
    ValueTask<HttpResponseMessage> GetHttpResponseMessage(string path, params (string name, string value)[] queryParams);
  }
}
