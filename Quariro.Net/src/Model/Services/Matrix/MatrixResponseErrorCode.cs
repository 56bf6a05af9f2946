/*
 * Matrix failure codes; Blank, at 0, is the default value.
 */
namespace Quariro.Net.Model.Services.Matrix {
  public enum MatrixResponseErrorCode {
    // Local codes
    Blank,
    MaxRetriesReached,
    MaxAgeReached,
    Unprocessable,
    
    MatrixError,
    MatrixTimeout,
  }
}
