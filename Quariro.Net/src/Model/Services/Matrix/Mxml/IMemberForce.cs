/*
 * Forces for one member as IPoint values: V and M at start, end and maximum, M0A, M0B and xMMax,
 * also implementing IIdType and ILoadCombType.
 */
using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface IMemberForce : IIdType, ILoadCombType {
    public int MemberId { get; }
    public IPoint VStart { get; }
    public IPoint VEnd { get; }
    public IPoint VMax { get; }
    public IPoint MStart { get; }
    public IPoint MEnd { get; }
    public IPoint MMax { get; }
    public IPoint M0A { get; }
    public IPoint M0B { get; }
    public IPoint xMMax { get; }
  }
}
