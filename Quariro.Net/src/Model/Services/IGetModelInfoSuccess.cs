/*
 * Successful model-info response carrying a ModelInfo as its Result.
 */
namespace Quariro.Net.Model.Services {
  public interface IGetModelInfoSuccess : IRhinoServiceResponse {
    public ModelInfo Result { get; set; }
  }
}
