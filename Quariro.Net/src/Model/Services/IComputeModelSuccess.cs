/*
 * Successful compute response whose Result lists the output DataTargets.
 */
using Quariro.Net.Model.Structures;

namespace Quariro.Net.Model.Services {
  public interface IComputeModelSuccess : IRhinoServiceResponse {
    public List<DataTarget> Result { get; set; }
  }
}
