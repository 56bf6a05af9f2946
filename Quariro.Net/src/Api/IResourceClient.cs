using Quariro.Net.Model.Api;

namespace Quariro.Net.Api {
  /// <summary>
  /// Typed counterpart of INaiveResourceClient, where results deserialise into IRestResource types.
  /// </summary>
  public interface IResourceClient {
    /// <summary>
    /// Fetches a resource type from quariro.
    /// </summary>
    ValueTask<ResourceType> GetResourceType(
      string projectSlug, 
      string resourceTypeSlug
    );

    /// <summary>
    /// Creates a resource on the server, with a typed interface
    /// </summary>
    ValueTask<T> CreateResource<T, K>(
      string projectSlug, 
      string resourceTypeSlug, 
      K data
    ) where T : class, K, IRestResource where K : class;
    
    /// <summary>
    /// Gets a resource, with a typed interface
    /// </summary> 
    ValueTask<T> GetResource<T>(
      string projectSlug, 
      string resourceTypeSlug, 
      int resourceId
    ) where T : class, IRestResource;
    
    /// <summary>
    /// Gets a list of resources, as a typed list
    /// </summary>
    ValueTask<ResourceList<T>> GetResourceList<T>(
      string projectSlug, 
      string resourceTypeSlug, 
      params (string name, string value)[] queryParams
    ) where T : class, IRestResource;

    /// <summary>
    /// Patches a resource, with a typed interface
    /// </summary>
    ValueTask<T> PatchResource<T, K>(
      string projectSlug, 
      string resourceTypeSlug, 
      int resourceId, 
      K data
    ) where T : class, K, IRestResource where K : class;
    
    /// <summary>
    /// Puts a resource on the server, with a typed interface.
    /// </summary>
    ValueTask<T> PutResource<T>(T data) where T : class, IRestResource;
    
    /// <summary>
    /// Deletes a resource by resource type slug
    /// </summary>
    Task DeleteResource(string projectSlug, string resourceTypeSlug, int resourceId);
    
    /// <summary>
    /// Deletes a resources by its URL.
    /// </summary>
    Task DeleteResource<T>(T resource) where T : class, IRestResource;
  }
}
