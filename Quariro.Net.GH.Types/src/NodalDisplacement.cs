/*
 * Records the translation and rotation of one node for a load case or combination, with both
 * stored as IStructPoint vectors.
 */
using Quariro.Net.GH.Types;
using Quariro.Net.GH.Types.Mx;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class NodalDisplacement : INodalDisplacement
    {
        public int Id { get; private set; }

        public int NodeId { get; private set; }

        public int LoadCaseId { get; private set; }

        public int LoadCombinationId { get; private set; }

        public IStructPoint Displacement { get; private set; }

        public IStructPoint Rotation { get; private set; }

        /// <summary>
        /// The ids come first and the two points last. None of them is checked, so Displacement or
        /// Rotation can be null.
        /// </summary>
        public NodalDisplacement(int id, int nodeId, int loadCaseId, int loadCombinationId, IStructPoint displacement, IStructPoint rotation)
        {
            Id = id;
            NodeId = nodeId;
            LoadCaseId = loadCaseId;
            LoadCombinationId = loadCombinationId;
            Displacement = displacement;
            Rotation = rotation;
        }
    }
}
