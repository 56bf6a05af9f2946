namespace Quariro.Net.Model {
  /// <summary>
  /// A container of models, and resources related to models such as assets, and
  /// is housed by an organisation.
  /// </summary>
  public interface IProject {
    /// <summary>
    /// The unique, user-friendly identifier for the project.
    /// </summary>
    public string Slug { get; set; }
    
    /// <summary>
    /// The long name of the project.
    /// </summary>
    public string Title { get; set; }

    /// <summary>
    /// The URL which points to the project REST resource.
    /// </summary>
    public string Url { get; set; }
    
    /// <summary>
    /// The unique integer identifier of the project.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// The organisation which the project belongs to.
    /// </summary>
    public string Org { get; set; }
  }
}
