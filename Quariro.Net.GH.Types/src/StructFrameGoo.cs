/*
 * Provides an empty StructFrame type and its goo wrapper. The wrapper's validity and text
 * therefore depend only on whether an instance is held.
 */
using Quariro.Net.GH.Types;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    /// <summary>
    /// Has no members beyond a parameterless constructor, so every instance carries the same data.
    /// </summary>
    public class StructFrame
    {
        public StructFrame()
        { }
    }

    public class StructFrameGoo : CaltalorGoo<StructFrame>
    {
        public StructFrameGoo()
        {
        }

        public StructFrameGoo(StructFrame def) : base(def)
        {
        }

        public StructFrameGoo(StructFrameGoo other) : base(other)
        {
        }

        public override bool IsValid
        {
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

        public override IGH_Goo Duplicate() => new StructFrameGoo(this);

        public override string ToString()
        {
            // Because StructFrame holds no data, this label is the only text a valid instance can
            // show.
            if (!IsValid) { return "InvalidStructFrame"; }
            return ($"StructFrame");
        }
    }
}
