/*
 * Wraps an ILoadCase as Grasshopper goo, valid whenever the wrapped value is non-null, and labels
 * it with the value's own text.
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

    public class LoadCaseGoo : CaltalorGoo<ILoadCase>
    {
        public LoadCaseGoo() : base()
        {
        }

        public LoadCaseGoo(ILoadCase def) : base(def)
        {
        }

        /// <summary>
        /// The cast binds the call to the base overload that takes a GH_Goo&lt;ILoadCase&gt; rather
        /// than the one taking an ILoadCase.
        /// </summary>
        public LoadCaseGoo(LoadCaseGoo other) : base((GH_Goo<ILoadCase>)other)
        {
        }

        public override bool IsValid => m_value is not null;

        /// <summary>
        /// Gives "No data" for a null value and an empty string otherwise, matching IsValid.
        /// </summary>
        public override string IsValidWhyNot => m_value is null ? "No data" : string.Empty;
        public override IGH_Goo Duplicate()
        {
            return new LoadCaseGoo(this);
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidLoadCase";
            }

            // The label comes from whatever ToString the concrete load-case type provides; the
            // IsValid check above keeps this from being reached with a null value.
            return Value.ToString();
        }
    }
}
