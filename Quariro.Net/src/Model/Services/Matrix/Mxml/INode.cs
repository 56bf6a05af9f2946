/*
 * A frame node: an (x, y, z) point with IGuidType identity.
 */
using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface INode : IGuidType {
    public (double x, double y, double z) Point { get; set; }
  }
}
