/*
 * Wraps a Creep model object as Grasshopper goo, valid whenever the wrapped value is non-null.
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

    public class CreepGoo : CaltalorGoo<Quariro.Net.Model.Mx.Creep>
    {
        public CreepGoo() : base()
        {
        }

        public CreepGoo(Quariro.Net.Model.Mx.Creep def) : base(def)
        {
        }

        /// <summary>
        /// The cast binds the call to the base overload taking a GH_Goo of Creep rather than the
        /// model-object constructor.
        /// </summary>
        public CreepGoo(CreepGoo other) : base((GH_Goo<Quariro.Net.Model.Mx.Creep>)other)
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
            return new CreepGoo(this);
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                // Both labels are fixed strings and read nothing from the value.
                return "InvalidCreep";
            }

            return "Creep";
        }
    }
}
