/*
 * Wraps a Matrix profile interface value as Grasshopper goo, valid whenever any value is held.
 */
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types.Mx
{
    using Mx = Quariro.Net.Model.Services.Matrix.Mxml;

    /// <summary>
    /// Wraps a <see cref="Quariro.Net.Model.Services.Matrix.Mxml.IProfile"/>.
    /// </summary>
    public class ProfileGoo : CaltalorGoo<Mx.IProfile>
    {
        public ProfileGoo() { }
        public ProfileGoo(Mx.IProfile def) : base(def) { }
        public ProfileGoo(ProfileGoo other) : base(other) { }
        public override bool IsValid => m_value != null;
        /// <summary>
        /// Duplicate hands this instance to the copy constructor, which passes it straight to the
        /// base class, so copying behaviour lives there.
        /// </summary>
        public override IGH_Goo Duplicate() => new ProfileGoo(this);
        public override string ToString()
        {
            if (!IsValid) { return "Invalid Matrix Profile"; }
            return $"Matrix Profile";
        }
    }
}
