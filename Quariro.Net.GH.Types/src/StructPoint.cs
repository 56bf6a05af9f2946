/*
 * Stores an immutable X, Y, Z triple; the result records here use it for force, moment,
 * displacement and rotation values.
 */
using Quariro.Net.GH.Types;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class StructPoint : IStructPoint
    {
        public double X { get; private set; }

        public double Y { get; private set; }

        public double Z { get; private set; }

        public StructPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
