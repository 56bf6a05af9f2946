/*
 * Stores the internal forces of one member for a load case or combination. Shear and moment values
 * at the start, the end, the maximum and other points are kept as IStructPoint values, and the
 * constructor sets every field once.
 */
using Quariro.Net.GH.Types;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class MemberForce : IMemberForce
    {
        public int Id { get; private set; }

        public int MemberId { get; private set; }

        public int LoadCaseId { get; private set; }

        public int LoadCombinationId { get; private set; }

        public IStructPoint Vstart { get; private set; }

        public IStructPoint Vend { get; private set; }

        public IStructPoint Vmax { get; private set; }

        public IStructPoint Mstart { get; private set; }

        public IStructPoint Mend { get; private set; }

        public IStructPoint Mmax { get; private set; }

        public IStructPoint M0A { get; private set; }

        public IStructPoint M0B { get; private set; }

        public IStructPoint xMMax { get; private set; }

        /// <summary>
        /// Takes four integer ids followed by nine points, all in the same order as the properties.
        /// </summary>
        public MemberForce(int id, int memberId, int loadCaseId, int loadCombinationId,
                        IStructPoint vstart, IStructPoint vend, IStructPoint vmax,
                        IStructPoint mstart, IStructPoint mend, IStructPoint mmax,
                        IStructPoint m0A, IStructPoint m0B, IStructPoint xMMax)
        {
            Id = id;
            MemberId = memberId;
            LoadCaseId = loadCaseId;
            LoadCombinationId = loadCombinationId;
            Vstart = vstart;
            Vend = vend;
            Vmax = vmax;
            Mstart = mstart;
            Mend = mend;
            Mmax = mmax;
            M0A = m0A;
            M0B = m0B;
            // The "this." prefix is needed because the parameter has the same name as the
            // property. Without it the parameter would be assigned to itself and xMMax would stay
            // null.
            this.xMMax = xMMax;
        }
    }
}
