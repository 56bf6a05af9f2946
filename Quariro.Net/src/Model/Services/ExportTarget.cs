/*
 * Export targets; External, value 0, is the default ComputeModel uses.
 */
namespace Quariro.Net.Model.Services {
  public enum ExportTarget {
    External,
    Rhino7,
  }
}
