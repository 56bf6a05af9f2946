/*
 * Wraps an IMxToolsResult as Grasshopper goo, valid whenever the wrapped value is non-null, and
 * labels it with the result's own text.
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

    public class MxToolsResultGoo : CaltalorGoo<Quariro.Net.Model.Mx.IMxToolsResult>
    {
        public MxToolsResultGoo() : base()
        {
        }

        public MxToolsResultGoo(Quariro.Net.Model.Mx.IMxToolsResult def) : base(def)
        {
        }

        /// <summary>
        /// The cast binds the call to the base overload taking a GH_Goo of IMxToolsResult rather
        /// than the one taking the result itself.
        /// </summary>
        public MxToolsResultGoo(MxToolsResultGoo other) : base((GH_Goo<Quariro.Net.Model.Mx.IMxToolsResult>)other)
        {
        }

        public override bool IsValid => m_value is not null;

        /// <summary>
        /// Gives "No data" for a null value and an empty string otherwise, matching IsValid.
        /// </summary>
        public override string IsValidWhyNot => m_value is null ? "No data" : string.Empty;
        public override IGH_Goo Duplicate()
        {
            return new MxToolsResultGoo(this);
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidMxToolsResult";
            }

            // The label comes from the concrete result type's ToString; it is reached only with a
            // non-null value.
            return Value.ToString();
        }
    }
}
