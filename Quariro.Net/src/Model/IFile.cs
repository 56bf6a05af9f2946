namespace Quariro.Net.Model {
  /// <summary>
  /// Holds the whole file in memory as a byte array.
  /// </summary>
  public interface IFile {
    /// <summary>
    /// The data contained in the file.
    /// </summary>
    public byte[] Data { get; set; }

    /// <summary>
    /// The size, in bytes, of the file.
    /// </summary>
    public int Size { get; }

    /// <summary>
    /// The web name of the text encoding, such as "utf-8"; null when not known.
    /// </summary>
    public string Encoding { get; }

    /// <summary>
    /// Converts the file to its base64 string representation.
    /// </summary>
    public string ToBase64String();
  }
}
