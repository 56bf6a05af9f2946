/*
 * Read-only frame analysis results, one sequence per kind: deflections, member forces, nodal
 * displacements, nodal forces, support reactions and reaction sums.
 */
using System.Collections.Generic;

namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface IFrameResult {
    public IEnumerable<IDeflection> DeflectionResults { get; }
    public IEnumerable<IMemberForce> MemberForceResults { get; }
    public IEnumerable<INodalDisplacement> NodalDisplacementResults { get; }
    public IEnumerable<INodalForce> NodalForceResults { get; }
    public IEnumerable<ISupportReaction> SupportReactionResults { get; }
    public IEnumerable<ISupportReactionSum> SupportReactionSumResults { get; }
  }
}
