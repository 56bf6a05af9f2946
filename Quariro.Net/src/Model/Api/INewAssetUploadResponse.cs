namespace Quariro.Net.Model.Api {
  /// <summary>
  /// Reply to a new asset request that says where the bytes must go.
  /// </summary>
  public interface INewAssetUploadResponse {
    /// <summary>
    /// The ID of the asset. For now this should not need to be referenced,
    /// but is included in case needed in future.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// The URL to upload file data to via HTTP PUT operation.
    /// The content-type of the payload should be application/octet-stream.
    /// Content-length header should not need to be specified, that is the job
    /// of the HTTP client library.
    /// </summary>
    public string UploadUrl { get; set; }
  }
}
