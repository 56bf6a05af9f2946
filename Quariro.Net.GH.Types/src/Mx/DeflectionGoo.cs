/*
 * Wraps an IDeflection as Grasshopper goo that is valid only when the value, its Displacement and
 * its DisplacementDistance are all set, and prints the id and displacement components.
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

    public class DeflectionGoo : CaltalorGoo<IDeflection>
    {
        public DeflectionGoo() : base()
        {
        }

        public DeflectionGoo(IDeflection def) : base(def)
        {
        }

        public DeflectionGoo(DeflectionGoo other) : base((GH_Goo<IDeflection>)other)
        {
        }

        /// <summary>
        /// All three checks are needed because ToString reads Displacement.X, Y and Z once IsValid
        /// passes.
        /// </summary>
        public override bool IsValid => m_value is not null && m_value.Displacement is not null && m_value.DisplacementDistance is not null;

        /// <summary>
        /// Checks run in the same order as IsValid, so only the first missing piece is named; a
        /// value lacking both fields reports "No displacement".
        /// </summary>
        public override string IsValidWhyNot => m_value is null ? "No data" : m_value.Displacement is null ? "No displacement" : m_value.DisplacementDistance is null ? "No displacement distance" : string.Empty;

        public override IGH_Goo Duplicate()
        {
            return new DeflectionGoo(this);
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidDeflection";
            }

            // For Id 3 and Displacement components 0, 0 and -1.5 this gives
            // Deflection(3,[0,0,-1.5]).
            return $"Deflection({Value.Id},[{Value.Displacement.X},{Value.Displacement.Y},{Value.Displacement.Z}])";
        }
    }
}
