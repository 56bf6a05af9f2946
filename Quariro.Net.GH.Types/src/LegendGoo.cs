/*
 * Wraps an ILegend and checks it through a chain of rules. IsValid is true exactly when
 * IsValidWhyNot reaches its final empty result. The checks run in order and the first failure is
 * reported: a value, non-empty colours, non-empty labels, equal counts for a categorical legend,
 * and a defined LegendType.
 */
using Grasshopper.Kernel.Types;
using Quariro.Net.Model.Geometry;
using System.Linq;

namespace Quariro.Net.GH.Types
{
    public class LegendGoo : CaltalorGoo<ILegend>
    {
        public LegendGoo() : base()
        { }

        public LegendGoo(ILegend def) : base(def)
        { }

        public override string TypeName => "Legend";

        public override string TypeDescription => "Caltalor Legend";

        public override bool IsValid => IsValidWhyNot.Equals("");

        public override string IsValidWhyNot
        {
            get
            {
                if (Value == null)
                {
                    return "No data";
                }
                if (Value.Colors == null || Value.Colors.Count() == 0)
                {
                    return "Colors can't be empty";
                }
                if (Value.Labels == null || Value.Labels.Count() == 0)
                {
                    return "Labels can't be empty";
                }
                // Only a categorical legend needs one label per colour; other types may have
                // different counts.
                if (Value.Type == LegendType.Categorical && Value.Colors.Count() != Value.Labels.Count())
                {
                    return "For categorical legend, number of labels must be equal to number of colours";
                }
                // Catches a Type cast from an integer that is not a defined LegendType member.
                if (!System.Enum.GetValues(typeof(LegendType)).Cast<LegendType>().Contains(Value.Type))
                {
                    return "Legend type needs to be one of " + TypeEnumToString;
                }
                return "";
            }
        }

        public override IGH_Goo Duplicate()
        {
            // The copy wraps the same legend instance.
            return new LegendGoo(Value);
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "Invalid " + TypeDescription;
            }
            return TypeDescription;
        }

        /// <summary>
        /// Lists each member as name=number, separated by spaces, for the type error message.
        /// </summary>
        private string TypeEnumToString => string.Join(" ", System.Enum.GetValues(typeof(LegendType)).Cast<LegendType>().Select(v => $"{v}={((int)v)}"));
    }
}
