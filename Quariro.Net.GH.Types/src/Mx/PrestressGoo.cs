/*
 * Wraps a prestress model object as Grasshopper goo; it counts as valid whenever a value is held,
 * and copies go through the copy constructor.
 */
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types.Mx
{
    using Mx = Quariro.Net.Model.Mx;

    /// <summary>
    /// Wraps a <see cref="Quariro.Net.Model.Mx.Prestress"/>.
    /// </summary>
    public class PrestressGoo : CaltalorGoo<Mx.Prestress>
    {
        public PrestressGoo() { }
        public PrestressGoo(Mx.Prestress def) : base(def) { }
        public PrestressGoo(PrestressGoo other) : base(other) { }
        public override bool IsValid => m_value != null;
        public override string IsValidWhyNot => Value == null ? "No data" : string.Empty;

        public override IGH_Goo Duplicate() => new PrestressGoo(this);

        public override string ToString()
        {
            // A null value prints as InvalidPrestress; otherwise a fixed label is shown, with
            // nothing taken from the data.
            if (!IsValid) { return "InvalidPrestress"; }
            return $"Prestress";
        }
    }
}
