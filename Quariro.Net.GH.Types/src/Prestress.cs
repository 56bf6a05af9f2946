/*
 * Defines the prestress settings record and its Grasshopper goo wrapper. The record holds seven
 * integer settings and one bool and is passed into MNKappa requests. The wrapper follows the same
 * rule as the others: valid when a value is present.
 */
using Quariro.Net.GH.Types;
using Quariro.Net.GH.Types.Mx;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class Prestress : IPrestress
    {
        public int CrackPrevent { get; private set; }

        public int ECMT { get; private set; }

        public int FCKT { get; private set; }

        public bool FCKTUser { get; private set; }

        public int GoodBond { get; private set; }

        public int Relaxation { get; private set; }

        public int Release { get; private set; }

        public int TS { get; private set; }

        /// <summary>
        /// Every parameter except fCKTUser is an int, so a positional swap among the other seven
        /// compiles silently. The values are stored without range checks.
        /// </summary>
        public Prestress(int crackPrevent, int eCMT, int fCKT, bool fCKTUser, int goodBond, int relaxation, int release, int tS)
        {
            CrackPrevent = crackPrevent;
            ECMT = eCMT;
            FCKT = fCKT;
            FCKTUser = fCKTUser;
            GoodBond = goodBond;
            Relaxation = relaxation;
            Release = release;
            TS = tS;
        }
    }

    public class PrestressGoo : CaltalorGoo<Prestress>
    {
        public PrestressGoo()
        {
        }

        public PrestressGoo(Prestress def) : base(def)
        {
        }

        public PrestressGoo(PrestressGoo other) : base(other)
        {
        }

        public override bool IsValid
        {
            // Only presence is tested; the integer settings are not inspected.
            get { return m_value != null; }
        }

        public override string IsValidWhyNot
        {
            get
            {
                if (Value == null) { return "No data"; }
                return string.Empty;
            }
        }

        public override IGH_Goo Duplicate() => new PrestressGoo(this);

        public override string ToString()
        {
            if (!IsValid) { return "InvalidPrestress"; }
            return ($"Prestress");
        }
    }
}
