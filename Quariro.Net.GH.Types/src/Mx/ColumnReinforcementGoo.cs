/*
 * Wraps a ColumnReinforcement model object as Grasshopper goo, with validity resting only on the
 * wrapped value being non-null.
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

    public class ColumnReinforcementGoo : CaltalorGoo<Quariro.Net.Model.Mx.ColumnReinforcement>
    {
        public ColumnReinforcementGoo() : base()
        {
        }

        public ColumnReinforcementGoo(Quariro.Net.Model.Mx.ColumnReinforcement def) : base(def)
        {
        }

        /// <summary>
        /// The cast binds the call to the base overload taking a GH_Goo of ColumnReinforcement
        /// rather than the one taking the model object.
        /// </summary>
        public ColumnReinforcementGoo(ColumnReinforcementGoo other) : base((GH_Goo<Quariro.Net.Model.Mx.ColumnReinforcement>)other)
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
            return new ColumnReinforcementGoo(this);
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                // Both labels are fixed strings, so two different reinforcement values print the
                // same text.
                return "InvalidColumnReinforcement";
            }

            return "ColumnReinforcement";
        }
    }
}
