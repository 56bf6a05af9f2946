namespace Quariro.Net.Model {
  /// <summary>
  /// Download URLs are signed and specific to an implementation, so fetch through the methods below
  /// rather than reading DownloadUrl directly.
  /// </summary>
  public interface IDownloadable {
    /// <summary>
    /// A signed download url, specific to an implementation.
    /// The proper way to access this value is through the DownloadAsync() method call.
    /// </summary>
    public string DownloadUrl { get; set; }
    
    /// <summary>
    /// Downloads the remote resource.
    /// </summary>
    public ValueTask<byte[]> DownloadAsync();
    
    /// <summary>
    /// Downloads the remote resource to local disk, does not return a byte array.
    /// </summary>
    /// <param name="path">The relative path where the file will be written.</param>
    ValueTask<string> DownloadToFile(string path);
  }
}
