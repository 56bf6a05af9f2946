/*
 * Gives a NodalDisplacement a Grasshopper goo wrapper. The wrapper is valid whenever it holds a
 * record, even if that record's points are null, and its text never shows coordinates.
 */
using Quariro.Net.GH.Types;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class NodalDisplacementGoo : CaltalorGoo<NodalDisplacement>
    {
        public NodalDisplacementGoo()
        {
        }

        public NodalDisplacementGoo(NodalDisplacement def) : base(def)
        {
        }

        public NodalDisplacementGoo(NodalDisplacementGoo other) : base(other)
        {
        }

        public override bool IsValid
        {
            // Unlike the deflection wrapper, this does not require the displacement or rotation
            // points to be present.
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

        public override IGH_Goo Duplicate() => new NodalDisplacementGoo(this);

        public override string ToString()
        {
            if (!IsValid) { return "InvalidNodalDisplacement"; }
            return ($"NodalDisplacement");
        }
    }
}
