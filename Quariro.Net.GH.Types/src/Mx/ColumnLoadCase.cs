/*
 * Defines two ILoadCase implementations. One carries numeric column moments about Y and Z plus a
 * normal force, and the other carries only a name. Both can sit in the same LoadCases sequence of
 * a column request.
 */
using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Types.Mx
{
    public class ColumnLoadCase : ILoadCase
    {
        public double BottomBendingMomentY { get; private set; }

        public double TopBendingMomentY { get; private set; }

        public double MaximumBendingMomentY { get; private set; }

        public double BottomBendingMomentZ { get; private set; }

        public double TopBendingMomentZ { get; private set; }

        public double MaximumBendingMomentZ { get; private set; }

        public double NormalForceX { get; private set; }

        /// <summary>
        /// All seven values are doubles given in the order: Y bottom, top and maximum, then Z
        /// bottom, top and maximum, then the normal force. A swap at a call site cannot be caught
        /// by the compiler.
        /// </summary>
        public ColumnLoadCase(
            double bottomBendingMomentY,
            double topBendingMomentY,
            double maximumBendingMomentY,
            double bottomBendingMomentZ,
            double topBendingMomentZ,
            double maximumBendingMomentZ,
            double normalForceX)
        {
            BottomBendingMomentY = bottomBendingMomentY;
            TopBendingMomentY = topBendingMomentY;
            MaximumBendingMomentY = maximumBendingMomentY;
            BottomBendingMomentZ = bottomBendingMomentZ;
            TopBendingMomentZ = topBendingMomentZ;
            MaximumBendingMomentZ = maximumBendingMomentZ;
            NormalForceX = normalForceX;
        }

        /// <summary>
        /// Returns a fixed label, so different load cases of this type cannot be told apart by
        /// their text.
        /// </summary>
        public override string ToString() => "ColumnLoadCase";
    }

    /// <summary>
    /// Identifies a load case by name only and holds no force values.
    /// </summary>
    public class StructLoadCase : ILoadCase
    {
        public string Name { get; private set; }

        public StructLoadCase(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Returns Name itself, so a null name gives a null string.
        /// </summary>
        public override string ToString() => Name;
    }
}
