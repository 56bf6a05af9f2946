/*
 * Groups the six result sequences of a frame analysis into one object: deflections, member forces,
 * nodal displacements, nodal forces, support reactions and support reaction sums. Items in
 * different sequences can be matched through their shared load case and combination ids.
 */
using Quariro.Net.GH.Types;
using System.Collections;
using System.Collections.Generic;

namespace Quariro.Net.GH.Types
{
    public class MxFrameResult : IMxFrameResult
    {
        public IEnumerable<IDeflection> Deflections { get; private set; }

        public IEnumerable<IMemberForce> MemberForces { get; private set; }

        public IEnumerable<INodalDisplacement> NodalDisplacements { get; private set; }

        public IEnumerable<INodalForces> NodalForces { get; private set; }

        public IEnumerable<ISupportReactions> SupportReactions { get; private set; }

        public IEnumerable<ISupportReactionSum> SupportReactionSum { get; private set; }

        /// <summary>
        /// Each sequence is stored as the reference passed in, without being copied, enumerated or
        /// checked for null. Changes to a mutable source collection therefore show through, and a
        /// lazy source is evaluated each time it is read.
        /// </summary>
        public MxFrameResult(
            IEnumerable<IDeflection> deflections,
            IEnumerable<IMemberForce> memberForces,
            IEnumerable<INodalDisplacement> nodalDisplacements,
            IEnumerable<INodalForces> nodalForces,
            IEnumerable<ISupportReactions> supportReactions,
            IEnumerable<ISupportReactionSum> supportReactionSum)
        {
            Deflections = deflections;
            MemberForces = memberForces;
            NodalDisplacements = nodalDisplacements;
            NodalForces = nodalForces;
            SupportReactions = supportReactions;
            SupportReactionSum = supportReactionSum;
        }
    }
}
