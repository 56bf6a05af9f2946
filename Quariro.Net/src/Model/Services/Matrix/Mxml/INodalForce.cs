/*
 * Forces at a member's two end nodes: NxBegin and NxEnd doubles, and V and M at start and end as
 * IPoints.
 */
using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface INodalForce : IIdType, ILoadCombType {
    public int MemberId { get; }
    public int StartNodeId { get; }
    public int EndNodeId { get; }
    public double NxBegin { get; }
    public double NxEnd { get; }
    public IPoint VStart { get; }
    public IPoint VEnd { get; }
    public IPoint MStart { get; }
    public IPoint MEnd { get; }
  }
}
