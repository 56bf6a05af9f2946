/*
 * Wraps SupportReactions for Grasshopper. The wrapper counts as valid whenever a record is present
 * and then prints the fixed "SupportReactions" label, not the reaction values.
 */
using Quariro.Net.GH.Types;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class SupportReactionsGoo : CaltalorGoo<SupportReactions>
    {
        public SupportReactionsGoo()
        {
        }

        public SupportReactionsGoo(SupportReactions def) : base(def)
        {
        }

        public SupportReactionsGoo(SupportReactionsGoo other) : base(other)
        {
        }

        public override bool IsValid
        {
            // Force and Moment may still be null inside a wrapper that reports valid.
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

        public override IGH_Goo Duplicate() => new SupportReactionsGoo(this);

        public override string ToString()
        {
            if (!IsValid) { return "InvalidSupportReactions"; }
            return ($"SupportReactions");
        }
    }
}
