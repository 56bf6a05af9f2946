/*
 * Stores the summed load, force and moment at one node for a load case or combination. Each is an
 * IStructPoint that the constructor stores without checking.
 */
using Quariro.Net.GH.Types;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class SupportReactionSum : ISupportReactionSum
    {
        public int Id { get; private set; }

        public int NodeId { get; private set; }

        public int LoadCaseId { get; private set; }

        public int LoadCombinationId { get; private set; }

        public IStructPoint SumLoad { get; private set; }

        public IStructPoint SumForce { get; private set; }

        public IStructPoint SumMoment { get; private set; }

        /// <summary>
        /// The parameter order matches the property order: four integer ids, then load, force and
        /// moment.
        /// </summary>
        public SupportReactionSum(int id, int nodeId, int loadCaseId, int loadCombinationId, IStructPoint sumLoad, IStructPoint sumForce, IStructPoint sumMoment)
        {
            Id = id;
            NodeId = nodeId;
            LoadCaseId = loadCaseId;
            LoadCombinationId = loadCombinationId;
            SumLoad = sumLoad;
            SumForce = sumForce;
            SumMoment = sumMoment;
        }
    }
}
