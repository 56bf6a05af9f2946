/*
 * A beam between start and end nodes, each with a release, plus a profile and a length
 * calculation; implements IGuidType.
 */
using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface IBeamMember : IGuidType {
    public INode End { get; set; }
    public IRelease EndRelease { get; set; }
    public IProfile Profile { get; set; }
    public INode Start { get; set; }
    public IRelease StartRelease { get; set; }

    public double CalculateLength();
  }
}
