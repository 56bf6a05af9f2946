/*
 * Wraps NodalForces for Grasshopper. It reports valid, and prints the fixed label "NodalForces",
 * for any non-null record.
 */
using Quariro.Net.GH.Types;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class NodalForcesGoo : CaltalorGoo<NodalForces>
    {
        public NodalForcesGoo()
        {
        }

        public NodalForcesGoo(NodalForces def) : base(def)
        {
        }

        public NodalForcesGoo(NodalForcesGoo other) : base(other)
        {
        }

        public override bool IsValid
        {
            // The inner shear and moment points are not checked, so consumers must still handle
            // nulls there.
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

        public override IGH_Goo Duplicate() => new NodalForcesGoo(this);

        public override string ToString()
        {
            if (!IsValid) { return "InvalidNodalForces"; }
            return ($"NodalForces");
        }
    }
}
