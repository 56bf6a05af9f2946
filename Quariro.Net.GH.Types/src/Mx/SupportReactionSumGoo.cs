/*
 * Wraps a summed support reaction as Grasshopper goo; a non-null value is valid, IsValidWhyNot
 * explains a null one, and the text stays a fixed label.
 */
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types.Mx
{
    using Mx = Quariro.Net.Model.Services.Matrix.Mxml;

    /// <summary>
    /// Wraps a <see cref="Quariro.Net.Model.Services.Matrix.Mxml.ISupportReactionSum"/>.
    /// </summary>
    public class SupportReactionSumGoo : CaltalorGoo<Mx.ISupportReactionSum>
    {
        public SupportReactionSumGoo() { }
        public SupportReactionSumGoo(Mx.ISupportReactionSum def) : base(def) { }
        public SupportReactionSumGoo(SupportReactionSumGoo other) : base(other) { }
        public override bool IsValid => m_value != null;

        /// <summary>
        /// Returns No data for a null Value and an empty string otherwise.
        /// </summary>
        public override string IsValidWhyNot => Value == null ? "No data" : string.Empty;

        /// <summary>
        /// Create a duplicate.
        /// </summary>
        /// <returns></returns>
        public override IGH_Goo Duplicate() => new SupportReactionSumGoo(this);

        /// <summary>
        /// Text representation of this instance.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Invalid instances print InvalidSupportReactionSum; valid ones print
            // SupportReactionSum with nothing taken from the wrapped value.
            if (!IsValid) { return "InvalidSupportReactionSum"; }
            return $"SupportReactionSum";
        }
    }
}
