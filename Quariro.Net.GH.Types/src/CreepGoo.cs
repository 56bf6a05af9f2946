/*
 * Wraps a Creep in the shared goo base so it can pass between Grasshopper components. Validity
 * only asks whether a value is wrapped, and ToString prints a fixed label instead of any creep
 * data.
 */
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class CreepGoo : CaltalorGoo<Creep>
    {
        public CreepGoo()
        {
        }

        public CreepGoo(Creep def) : base(def)
        {
        }

        public CreepGoo(CreepGoo other) : base(other)
        {
        }

        public override bool IsValid
        {
            // Reads the stored field directly, while IsValidWhyNot checks through Value.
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

        /// <summary>
        /// Duplication goes through the copy constructor, so what the copy shares with the original
        /// depends on the base class.
        /// </summary>
        public override IGH_Goo Duplicate() => new CreepGoo(this);

        public override string ToString()
        {
            if (!IsValid) { return "InvalidCreep"; }
            return ($"Creep");
        }
    }
}
