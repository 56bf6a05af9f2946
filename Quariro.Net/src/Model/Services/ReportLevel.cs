/*
 * Report message levels, numbered Info 1, Error 2, Warning 3.
 */
namespace Quariro.Net.Model.Services {
  public enum ReportLevel {
    Info = 1,
    Error = 2,
    Warning = 3
  }
}
