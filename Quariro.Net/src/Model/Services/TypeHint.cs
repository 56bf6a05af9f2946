/*
 * Hint for a value's kind: Data (0) or Text (1).
 */
namespace Quariro.Net.Model.Services {
  public enum TypeHint {
    Data = 0,
    Text = 1,
  }
}
