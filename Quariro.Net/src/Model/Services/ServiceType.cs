/*
 * Service kinds: Rhino, Email, Matrix, Report and Models, numbered 0 to 4.
 */
namespace Quariro.Net.Model.Services {
  public enum ServiceType {
    Rhino,
    Email,
    Matrix,
    Report,
    Models
  }
}
