/*
 * Wraps an MxFrameResult so a whole set of analysis results can pass along one Grasshopper wire.
 * Validity only needs a wrapped object; its inner sequences are not inspected.
 */
using Quariro.Net.GH.Types;
using Quariro.Net.GH.Types.Mx;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class MxFrameResultGoo : CaltalorGoo<MxFrameResult>
    {
        public MxFrameResultGoo()
        {
        }

        public MxFrameResultGoo(MxFrameResult def) : base(def)
        {
        }

        public MxFrameResultGoo(MxFrameResultGoo other) : base(other)
        {
        }

        public override bool IsValid
        {
            // A result whose six sequences are all null or empty still counts as valid here.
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

        public override IGH_Goo Duplicate() => new MxFrameResultGoo(this);

        public override string ToString()
        {
            // Valid or not, the text never shows how many items the result holds.
            if (!IsValid) { return "InvalidMxFrameResult"; }
            return ($"MxFrameResult");
        }
    }
}
