namespace Quariro.Net.Model {
  /// <summary>
  /// Represents a user.
  /// </summary>
  public interface IUser {
    /// <summary>
    /// Username
    /// </summary>
    public string Username { get; set; }

    /// <summary>
    /// Email
    /// </summary>
    public string Email { get; set; }
  }
}
