/*
 * Wraps a SupportReactionSum for Grasshopper. The wrapper is valid and prints "SupportReactionSum"
 * whenever it holds any record, whether or not its three sum points are set.
 */
using Quariro.Net.GH.Types;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class SupportReactionSumGoo : CaltalorGoo<SupportReactionSum>
    {
        public SupportReactionSumGoo()
        {
        }

        public SupportReactionSumGoo(SupportReactionSum def) : base(def)
        {
        }

        public SupportReactionSumGoo(SupportReactionSumGoo other) : base(other)
        {
        }

        public override bool IsValid
        {
            // Tests only the wrapped reference, not SumLoad, SumForce or SumMoment.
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

        public override IGH_Goo Duplicate() => new SupportReactionSumGoo(this);

        public override string ToString()
        {
            if (!IsValid) { return "InvalidSupportReactionSum"; }
            return ($"SupportReactionSum");
        }
    }
}
