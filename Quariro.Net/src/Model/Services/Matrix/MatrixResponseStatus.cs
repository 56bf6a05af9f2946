namespace Quariro.Net.Model.Services.Matrix {
  /// <summary>
  /// Error: For failed responses
  /// <br />
  /// Success: For successful responses.
  /// </summary>
  public enum MatrixResponseStatus {
    /// <summary>
    /// Blank is the default of 0, so neither Error nor Success is set.
    /// </summary>
    Blank,
    Error,
    Success
  }
}
