/*
 * Wraps an IMaterial as Grasshopper goo so it can pass between components, and treats any non-null
 * value as valid.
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

    public class MaterialGoo : CaltalorGoo<IMaterial>
    {
        public MaterialGoo() : base()
        {
        }

        public MaterialGoo(IMaterial def) : base(def)
        {
        }

        /// <summary>
        /// The cast binds the call to the base overload that takes a GH_Goo&lt;IMaterial&gt; rather
        /// than the one taking an IMaterial.
        /// </summary>
        public MaterialGoo(MaterialGoo other) : base((GH_Goo<IMaterial>)other)
        {
        }

        public override bool IsValid => m_value is not null;

        public override IGH_Goo Duplicate()
        {
            // Builds the duplicate through the copy constructor.
            return new MaterialGoo(this);
        }

        public override string ToString()
        {
            // IsValidWhyNot is not overridden in this class, so a null value's reason text comes
            // from the base class.
            if (!IsValid)
            {
                return "Invalid Matrix Material";
            }

            return "Matrix Material";
        }
    }
}
