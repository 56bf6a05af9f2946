using Quariro.Net.Model;
using Quariro.Net.Model.Api;

namespace Quariro.Net.Api {
  /// <summary>
  /// Organisations are addressed by slug, while most other resources use integer ids.
  /// </summary>
  public interface IOrganizationClient {
    /// <summary>
    /// Loads a single organization
    /// </summary>
    ValueTask<IOrganization> GetOrganization(string slug);
    
    /// <summary>
    /// Loads a page of organizations
    /// </summary>
    ValueTask<ResourceList<IOrganization>> GetOrganizations(int pageSize);
  }
}
