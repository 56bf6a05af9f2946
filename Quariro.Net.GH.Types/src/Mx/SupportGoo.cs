/*
 * Wraps a Matrix support interface value as Grasshopper goo; validity only checks that a value is
 * held.
 */
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types.Mx
{
    using Mx = Quariro.Net.Model.Services.Matrix.Mxml;

    /// <summary>
    /// Wraps a <see cref="Quariro.Net.Model.Services.Matrix.Mxml.ISupport"/>.
    /// </summary>
    public class SupportGoo : CaltalorGoo<Mx.ISupport>
    {
        public SupportGoo() { }
        public SupportGoo(Mx.ISupport def) : base(def) { }
        public SupportGoo(SupportGoo other) : base(other) { }
        public override bool IsValid => m_value != null;
        public override IGH_Goo Duplicate() => new SupportGoo(this);
        public override string ToString()
        {
            // Null prints Invalid Matrix Support; any held value prints the same fixed label
            // regardless of its content.
            if (!IsValid) { return "Invalid Matrix Support"; }
            return $"Matrix Support";
        }
    }
}
