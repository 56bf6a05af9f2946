/*
 * Records the reaction force and moment at one support node for a load case or combination, both
 * stored as IStructPoint values.
 */
using Quariro.Net.GH.Types;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class SupportReactions : ISupportReactions
    {
        public int Id { get; private set; }

        public int NodeId { get; private set; }

        public int LoadCaseId { get; private set; }

        public int LoadCombinationId { get; private set; }

        public IStructPoint Force { get; private set; }

        public IStructPoint Moment { get; private set; }

        /// <summary>
        /// Force comes before moment, and both are IStructPoint, so swapping them compiles without
        /// any warning.
        /// </summary>
        public SupportReactions(int id, int nodeId, int loadCaseId, int loadCombinationId, IStructPoint force, IStructPoint moment)
        {
            Id = id;
            NodeId = nodeId;
            LoadCaseId = loadCaseId;
            LoadCombinationId = loadCombinationId;
            Force = force;
            Moment = moment;
        }
    }
}
