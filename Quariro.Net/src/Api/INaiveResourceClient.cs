using Newtonsoft.Json.Linq;
using Quariro.Net.Model.Api;

namespace Quariro.Net.Api {
  /// <summary>
  /// Untyped resource access, where payloads stay as JObject and no schema is enforced client-side.
  /// </summary>
  public interface INaiveResourceClient {
    /// <summary>
    /// Creates a resource from a JObject
    /// </summary>
    ValueTask<JObject> CreateResource(string projectSlug, string resourceTypeSlug, JObject data);
    
    /// <summary>
    /// Gets a single resource
    /// </summary>
    ValueTask<JObject> GetResource(string projectSlug, string resourceTypeSlug, int resourceId);

    /// <summary>
    /// Gets a list of resources
    /// </summary>
    ValueTask<NaiveResourceList> GetResourceList(
      string projectSlug, 
      string resourceTypeSlug, 
      params (string name, string value)[] queryParams
    );
    
    /// <summary>
    /// Gets the next/previous page of a resource list.
    /// </summary>
    ValueTask<NaiveResourceList> GetResourcePage(string url);
    
    /// <summary>
    /// Patches a models resource.
    /// </summary>
    ValueTask<JObject> PatchResource(string projectSlug, string resourceTypeSlug, int resourceId, JObject data);
  }
}
