/*
 * Matrix request kinds: computing a frame or calling the tools.
 */
namespace Quariro.Net.Model.Services.Matrix {
  public enum MatrixRequestType {
    ComputeMatrixFrame,
    CallMatrixTools
  }
}
