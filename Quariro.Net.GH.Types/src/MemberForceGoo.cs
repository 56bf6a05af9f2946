/*
 * Wraps a MemberForce for Grasshopper. A wrapper is valid as soon as it holds any value, even if
 * some of the record's force points are null, and when valid its text is the fixed label
 * "MemberForce".
 */
using Quariro.Net.GH.Types;
using Quariro.Net.GH.Types.Mx;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class MemberForceGoo : CaltalorGoo<MemberForce>
    {
        public MemberForceGoo()
        {
        }

        public MemberForceGoo(MemberForce def) : base(def)
        {
        }

        public MemberForceGoo(MemberForceGoo other) : base(other)
        {
        }

        public override bool IsValid
        {
            // Only the record itself is checked, not its IStructPoint members.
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

        public override IGH_Goo Duplicate() => new MemberForceGoo(this);

        public override string ToString()
        {
            if (!IsValid) { return "InvalidMemberForce"; }
            return ($"MemberForce");
        }
    }
}
