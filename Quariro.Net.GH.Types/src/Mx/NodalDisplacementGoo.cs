/*
 * Wraps an INodalDisplacement as Grasshopper goo, valid whenever the wrapped value is non-null.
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

    public class NodalDisplacementGoo : CaltalorGoo<INodalDisplacement>
    {
        public NodalDisplacementGoo() : base()
        {
        }

        public NodalDisplacementGoo(INodalDisplacement def) : base(def)
        {
        }

        /// <summary>
        /// The cast binds the call to the base overload that takes a
        /// GH_Goo&lt;INodalDisplacement&gt; rather than the one taking an INodalDisplacement.
        /// </summary>
        public NodalDisplacementGoo(NodalDisplacementGoo other) : base((GH_Goo<INodalDisplacement>)other)
        {
        }

        public override bool IsValid => m_value is not null;

        /// <summary>
        /// Gives "No data" for a null value and an empty string otherwise, matching IsValid.
        /// </summary>
        public override string IsValidWhyNot => m_value is null ? "No data" : string.Empty;
        public override IGH_Goo Duplicate()
        {
            // Builds the duplicate through the copy constructor.
            return new NodalDisplacementGoo(this);
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                // Both labels are fixed strings, so no displacement value shows in the text.
                return "InvalidNodalDisplacement";
            }

            return "NodalDisplacement";
        }
    }
}
