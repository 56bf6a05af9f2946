namespace Quariro.Net.Model {
  /// <summary>
  /// Pairs a file name with its in-memory contents.
  /// </summary>
  public interface INamedFile {
    /// <summary>
    /// The name of the source file.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// The file contents.
    /// </summary>
    public IFile File { get; set; }
  }
}
