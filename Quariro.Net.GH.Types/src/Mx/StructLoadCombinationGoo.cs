/*
 * Wraps a Matrix load combination interface value as Grasshopper goo, valid whenever a value is
 * held.
 */
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types.Mx
{
    using Mx = Quariro.Net.Model.Services.Matrix.Mxml;

    /// <summary>
    /// Wraps a <see cref="Quariro.Net.Model.Services.Matrix.Mxml.ILoadCombination"/>.
    /// </summary>
    public class StructLoadCombinationGoo : CaltalorGoo<Mx.ILoadCombination>
    {
        public StructLoadCombinationGoo() { }
        public StructLoadCombinationGoo(Mx.ILoadCombination def) : base(def) { }
        public StructLoadCombinationGoo(StructLoadCombinationGoo other) : base(other) { }
        public override bool IsValid => m_value != null;

        /// <summary>
        /// Gives No data when Value is null and an empty string otherwise.
        /// </summary>
        public override string IsValidWhyNot => Value == null ? "No data" : string.Empty;

        public override IGH_Goo Duplicate() => new StructLoadCombinationGoo(this);

        public override string ToString()
        {
            if (!IsValid) { return "InvalidStructLoadCombination"; }
            // Unlike the other wrappers in these files, the text comes from the wrapped
            // combination's own string form through interpolation.
            return $"{Value}";
        }
    }
}
