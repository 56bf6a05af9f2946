/*
 * Wraps a Matrix release interface value as Grasshopper goo; any non-null value counts as valid.
 */
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types.Mx
{
    using Mx = Quariro.Net.Model.Services.Matrix.Mxml;

    /// <summary>
    /// Wraps a <see cref="Quariro.Net.Model.Services.Matrix.Mxml.IRelease"/>.
    /// </summary>
    public class ReleaseGoo : CaltalorGoo<Mx.IRelease>
    {
        public ReleaseGoo() { }
        public ReleaseGoo(Mx.IRelease def) : base(def) { }
        public ReleaseGoo(ReleaseGoo other) : base(other) { }
        public override bool IsValid => m_value != null;
        public override IGH_Goo Duplicate() => new ReleaseGoo(this);
        public override string ToString()
        {
            // Text shows only whether a value is held: Invalid Matrix Release for null, a fixed
            // label otherwise.
            if (!IsValid) { return "Invalid Matrix Release"; }
            return $"Matrix Release";
        }
    }
}
