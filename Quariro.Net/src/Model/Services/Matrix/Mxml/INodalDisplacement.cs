/*
 * Displacement and rotation of one node, as IPoint values.
 */
using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface INodalDisplacement : IIdType, ILoadCombType {
    public int NodeId { get; }
    public IPoint Displacement { get; }
    public IPoint Rotation { get; }
  }
}
