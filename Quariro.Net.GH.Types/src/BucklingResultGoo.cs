/*
 * Wraps a BucklingResult as a Grasshopper value that is valid when present, has a fixed label and
 * is copied through the CaltalorGoo copy constructor.
 */
using Grasshopper.Kernel.Types;
using Quariro.Net.Model.Mx;

namespace Quariro.Net.GH.Types
{
    public class BucklingResultGoo : CaltalorGoo<BucklingResult>
    {
        public BucklingResultGoo() : base()
        {
        }

        public BucklingResultGoo(BucklingResult def) : base(def)
        {
        }

        public BucklingResultGoo(BucklingResultGoo other) : base(other)
        {
        }

        public override bool IsValid => m_value != null;

        public override string IsValidWhyNot
        {
            get
            {
                if (Value == null)
                {
                    return "No data";
                }

                return string.Empty;
            }
        }

        public override IGH_Goo Duplicate()
        {
            return new BucklingResultGoo(this);
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidBucklingResult";
            }
            // The label carries no result details, so every valid result displays the same text.
            return "BucklingResult";
        }
    }
}
