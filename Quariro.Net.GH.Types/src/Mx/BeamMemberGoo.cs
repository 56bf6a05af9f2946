/*
 * Wraps an IBeamMember as Grasshopper goo so it can pass between components, and treats any
 * non-null value as valid.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Services.Matrix.Mxml;
using Quariro.Net.Model.Services.Matrix.Mxsvml;
using Rhino.Geometry;
using System.Reflection.Emit;

namespace Quariro.Net.GH.Types.Mx
{
    using Grasshopper.Kernel.Types;
    using Newtonsoft.Json;
    using Quariro.Net.Model.Services.Matrix.Mxml;

    public class BeamMemberGoo : CaltalorGoo<IBeamMember>
    {
        public BeamMemberGoo() : base()
        {
        }

        public BeamMemberGoo(IBeamMember def) : base(def)
        {
        }

        /// <summary>
        /// The cast makes the call bind to the base overload that takes a GH_Goo&lt;IBeamMember&gt;
        /// instead of some other one-argument constructor.
        /// </summary>
        public BeamMemberGoo(BeamMemberGoo other) : base((GH_Goo<IBeamMember>)other)
        {
        }


        public override bool IsValid => m_value is not null;

        public override IGH_Goo Duplicate()
        {
            // Duplicate routes through the copy constructor above.
            return new BeamMemberGoo(this);
        }

        public override string ToString()
        {
            // IsValidWhyNot is not overridden in this class, so the reason text for a null value
            // comes from the base class.
            if (!IsValid)
            {
                return "Invalid Matrix BeamMember";
            }

            return "Matrix BeamMember";
        }
    }
}
