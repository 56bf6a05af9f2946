/*
 * Base of Rhino service responses; Status tells success from error.
 */
namespace Quariro.Net.Model.Services {
  public interface IRhinoServiceResponse {
    public ServiceResponseStatus Status { get; set; }
  }
}
