/*
 * Groups the result sets of a frame analysis into six read-only sequences: deflections, member
 * forces, nodal displacements, nodal forces, support reactions and support reaction sums, each
 * item carrying its own load case and combination ids.
 */
using System.Collections.Generic;

namespace Quariro.Net.GH.Types
{
    public interface IMxFrameResult
    {
        IEnumerable<IDeflection> Deflections { get; }
        IEnumerable<IMemberForce> MemberForces { get; }
        IEnumerable<INodalDisplacement> NodalDisplacements { get; }
        IEnumerable<INodalForces> NodalForces { get; }
        IEnumerable<ISupportReactions> SupportReactions { get; }
        IEnumerable<ISupportReactionSum> SupportReactionSum { get; }
    }
}
