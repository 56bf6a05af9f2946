/*
 * Wraps an IMxToolsRequest as Grasshopper goo, valid whenever the wrapped value is non-null, and
 * labels it with the request's own text.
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

    public class MxToolsRequestGoo : CaltalorGoo<Quariro.Net.Model.Mx.IMxToolsRequest>
    {
        public MxToolsRequestGoo() : base()
        {
        }

        public MxToolsRequestGoo(Quariro.Net.Model.Mx.IMxToolsRequest def) : base(def)
        {
        }

        /// <summary>
        /// The cast binds the call to the base overload taking a GH_Goo of IMxToolsRequest rather
        /// than the one taking the request itself.
        /// </summary>
        public MxToolsRequestGoo(MxToolsRequestGoo other) : base((GH_Goo<Quariro.Net.Model.Mx.IMxToolsRequest>)other)
        {
        }

        public override bool IsValid => m_value is not null;

        /// <summary>
        /// Gives "No data" for a null value and an empty string otherwise, matching IsValid.
        /// </summary>
        public override string IsValidWhyNot => m_value is null ? "No data" : string.Empty;
        public override IGH_Goo Duplicate()
        {
            return new MxToolsRequestGoo(this);
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidMxToolsRequest";
            }

            // The label comes from the concrete request type's ToString; the IsValid check above
            // keeps this from being reached with a null value.
            return Value.ToString();
        }
    }
}
