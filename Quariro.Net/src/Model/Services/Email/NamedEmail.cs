namespace Quariro.Net.Model.Services.Email {
  /// <summary>
  /// An e-mail address with an optional display name.
  /// </summary>
  public class NamedEmail {
    public string Name { get; set; }
    public string Email { get; set; }
  }
}
