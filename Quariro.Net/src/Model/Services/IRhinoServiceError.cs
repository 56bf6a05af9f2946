/*
 * Failed Rhino service response with a ServiceResponseCode and error messages.
 */
namespace Quariro.Net.Model.Services {
  public interface IRhinoServiceError : IRhinoServiceResponse {
    public ServiceResponseCode Code { get; set; }
    public string[] Errors { get; set; }
  }
}
