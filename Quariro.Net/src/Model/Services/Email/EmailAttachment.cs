namespace Quariro.Net.Model.Services.Email {
  /// <summary>
  /// A file attached to an e-mail, as base64 text; when the content is offloaded, Size is not known.
  /// </summary>
  public class EmailAttachment {
    public string FileName { get; set; }
    public string Base64Content { get; set; }
    public bool Base64ContentOffloaded { get; set; }
    public long Size { get; set; }
  }
}
