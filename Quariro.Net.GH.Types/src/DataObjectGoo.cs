/*
 * Wraps a DataObject as Grasshopper goo, treating it as valid whenever a value is held and
 * duplicating through the copy constructor.
 */
using Grasshopper.Kernel.Types;
using Quariro.Net.Model.Structures;

namespace Quariro.Net.GH.Types {
    public class DataObjectGoo : CaltalorGoo<DataObject> {
        public DataObjectGoo() {
        }

        public DataObjectGoo(DataObject def) : base(def) {
        }

        public DataObjectGoo(DataObjectGoo other) : base(other) {
        }

        public override string ToString() {
            if (!IsValid) {
                return "InvalidDataObject";
            }
            // Reached only when m_value is non-null, so reading Value.Type here cannot hit an
            // empty wrapper.
            return $"DataObject({Value.Type})";
        }

        public override bool IsValid => m_value != null;

        public override IGH_Goo Duplicate() {
            return new DataObjectGoo(this);
        }
    }
}
