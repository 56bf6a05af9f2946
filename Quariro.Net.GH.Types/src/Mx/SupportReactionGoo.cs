/*
 * Wraps a support reaction as Grasshopper goo, valid whenever a value is held, with a reason
 * string for invalidity and a fixed text label.
 */
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types.Mx
{
    using Mx = Quariro.Net.Model.Services.Matrix.Mxml;

    /// <summary>
    /// Wraps a <see cref="Quariro.Net.Model.Services.Matrix.Mxml.ISupportReaction"/>.
    /// </summary>
    public class SupportReactionGoo : CaltalorGoo<Mx.ISupportReaction>
    {
        public SupportReactionGoo() { }
        public SupportReactionGoo(Mx.ISupportReaction def) : base(def) { }
        public SupportReactionGoo(SupportReactionGoo other) : base(other) { }
        public override bool IsValid => m_value != null;

        /// <summary>
        /// Reports No data when Value is null, and an empty string otherwise.
        /// </summary>
        public override string IsValidWhyNot => Value == null ? "No data" : string.Empty;

        public override IGH_Goo Duplicate() => new SupportReactionGoo(this);

        public override string ToString()
        {
            // A null wrapped value prints InvalidSupportReaction.
            if (!IsValid) { return "InvalidSupportReaction"; }
            return $"SupportReaction";
        }
    }
}
