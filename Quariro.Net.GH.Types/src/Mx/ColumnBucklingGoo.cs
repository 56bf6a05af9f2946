/*
 * Wraps a ColumnBuckling model object as Grasshopper goo, with validity resting only on the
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

    public class ColumnBucklingGoo : CaltalorGoo<Quariro.Net.Model.Mx.ColumnBuckling>
    {
        public ColumnBucklingGoo() : base()
        {
        }

        public ColumnBucklingGoo(Quariro.Net.Model.Mx.ColumnBuckling def) : base(def)
        {
        }

        /// <summary>
        /// The cast binds the call to the base overload taking a GH_Goo of ColumnBuckling, so this
        /// is not read as a call to the constructor that takes the model object.
        /// </summary>
        public ColumnBucklingGoo(ColumnBucklingGoo other) : base((GH_Goo<Quariro.Net.Model.Mx.ColumnBuckling>)other)
        {
        }

        public override bool IsValid => m_value is not null;

        /// <summary>
        /// Gives "No data" for a null value and an empty string otherwise, so it agrees with
        /// IsValid case by case.
        /// </summary>
        public override string IsValidWhyNot => m_value is null ? "No data" : string.Empty;
        public override IGH_Goo Duplicate()
        {
            // Builds the duplicate through the copy constructor.
            return new ColumnBucklingGoo(this);
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                // Gives a fixed label and reads no field of the value.
                return "InvalidColumnBuckling";
            }

            return "ColumnBuckling";
        }
    }
}
