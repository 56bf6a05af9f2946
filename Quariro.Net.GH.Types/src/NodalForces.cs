/*
 * Stores the end forces of one member between two nodes for a load case or combination. Axial
 * force is kept as a plain double at each end, while shear and moment are IStructPoint vectors.
 */
using Quariro.Net.GH.Types;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class NodalForces : INodalForces
    {
        public int Id { get; private set; }

        public int MemberId { get; private set; }

        public int StartNodeId { get; private set; }

        public int EndNodeId { get; private set; }

        public int LoadCaseId { get; private set; }

        public int LoadCombinationId { get; private set; }

        /// <summary>
        /// NxStart and NxEnd are scalars, unlike the vector-valued shear and moment properties
        /// below.
        /// </summary>
        public double NxStart { get; private set; }

        public double NxEnd { get; private set; }

        public IStructPoint VStart { get; private set; }

        public IStructPoint VEnd { get; private set; }

        public IStructPoint MStart { get; private set; }

        public IStructPoint MEnd { get; private set; }

        /// <summary>
        /// Six integer ids come before the forces. Since all six are ints, confusing member, node
        /// and load ids cannot be caught by the compiler.
        /// </summary>
        public NodalForces(int id, int memberId, int startNodeId, int endNodeId, int loadCaseId, int loadCombinationId, double nxStart, double nxEnd, IStructPoint vStart, IStructPoint vEnd, IStructPoint mStart, IStructPoint mEnd)
        {
            Id = id;
            MemberId = memberId;
            StartNodeId = startNodeId;
            EndNodeId = endNodeId;
            LoadCaseId = loadCaseId;
            LoadCombinationId = loadCombinationId;
            NxStart = nxStart;
            NxEnd = nxEnd;
            VStart = vStart;
            VEnd = vEnd;
            MStart = mStart;
            MEnd = mEnd;
        }
    }
}
