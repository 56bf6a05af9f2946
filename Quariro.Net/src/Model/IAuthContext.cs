namespace Quariro.Net.Model {
  /// <summary>
  /// Token, server and scheme must agree, or authentication fails.
  /// </summary>
  public interface IAuthContext {
    /// <summary>
    /// The authorization token.
    /// </summary>
    public string Token { get; set; }

    /// <summary>
    /// Specifies which server is being connected to.
    /// </summary>
    public AuthEnvironment Environment { get; set; }

    /// <summary>
    /// Specifies the type of authorization to use.
    /// </summary>
    public AuthType Type { get; set; }
  }
}
