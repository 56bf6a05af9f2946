/*
 * One deflection result for a member between two nodes: displacement, displacement distance,
 * FieldBeginZ and FieldEndZ, also implementing IIdType and ILoadCombType.
 */
using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface IDeflection : IIdType, ILoadCombType {
    public int MemberId { get; }
    public int StartNodeId { get; }
    public int EndNodeId { get; }
    public IPoint Displacement { get; }
    public IPoint DisplacementDistance { get; }
    public double FieldBeginZ { get; }
    public double FieldEndZ { get; }
  }
}
