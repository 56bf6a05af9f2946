using Quariro.Net.Model.Api;

namespace Quariro.Net.Model {
  /// <summary>
  /// A container for projects and users.
  /// </summary>
  public interface IOrganization : IRestResource {
    /// <summary>
    /// The 1-line alphanumeric identifier for this organization.
    /// </summary>
    public string Slug { get; set; }
    
    /// <summary>
    /// The short name for the organisation.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// The current user's role in the organisation, as determined by the
    /// authentication context.
    /// </summary>
    public Role? Role { get; set; }
  }
}
