/*
 * Wraps an ILoad as Grasshopper goo, valid whenever the wrapped value is non-null, and labels it
 * with the concrete load type's name.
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

    public class LoadGoo : CaltalorGoo<ILoad>
    {
        public LoadGoo() : base()
        {
        }

        public LoadGoo(ILoad def) : base(def)
        {
        }

        /// <summary>
        /// The cast binds the call to the base overload that takes a GH_Goo&lt;ILoad&gt; rather
        /// than the one taking an ILoad.
        /// </summary>
        public LoadGoo(LoadGoo other) : base((GH_Goo<ILoad>)other)
        {
        }

        public override bool IsValid => m_value is not null;

        /// <summary>
        /// Gives "No data" for a null value and an empty string otherwise, matching IsValid.
        /// </summary>
        public override string IsValidWhyNot => m_value is null ? "No data" : string.Empty;
        public override IGH_Goo Duplicate()
        {
            return new LoadGoo(this);
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidLoad";
            }

            // Uses the runtime type's short name without namespace, so a value of a class named
            // PointLoad prints "PointLoad".
            return Value.GetType().Name;
        }
    }
}
