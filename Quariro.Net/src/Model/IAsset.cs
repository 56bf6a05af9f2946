namespace Quariro.Net.Model {
  /// <summary>
  /// An uploaded file in a project, downloadable through IDownloadable.
  /// </summary>
  public interface IAsset : IDownloadable {
    /// <summary>
    /// Do not use.
    /// </summary>
    public string Url { get; set; }
    
    /// <summary>
    /// The ID of the asset.
    /// </summary>
    public int Id { get; set; }
    
    /// <summary>
    /// The relative location of the asset within Quariro.
    /// </summary>
    public string Path { get; set; }
    
    /// <summary>
    /// The ID of the project the asset is contained within.
    /// </summary>
    public int Project { get; set; }

    /// <summary>
    /// The physical size of the uploaded asset, in bytes. This value is used to verify the asset was
    /// completely uploaded, for the asset failed.
    /// </summary>
    public int UploadedSize { get; set; }

    /// <summary>
    /// Updates the current asset using the provided asset
    /// </summary>
    public void Copy(IAsset other);
  }
}
