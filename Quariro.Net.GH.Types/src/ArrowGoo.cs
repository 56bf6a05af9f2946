/*
 * Wraps an IArrow as Grasshopper preview data. Validity requires a valid line, the clipping box is
 * the line's box, and wire drawing is handed to the arrow's own Draw.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Quariro.Net.GH.Types.Adapters;
using System.Globalization;

namespace Quariro.Net.GH.Types
{
    public class ArrowGoo : CaltalorPreviewDataGoo<IArrow>
    {
        public ArrowGoo() : base()
        {
        }

        public ArrowGoo(IArrow arrow) : base(arrow)
        {
        }

        /// <summary>
        /// An empty goo is invalid.
        /// </summary>
        public override bool IsValid => Value != null && Value.Line.IsValid;

        public override string TypeName => "Arrow";

        public override string TypeDescription => "Caltalor Arrow";

        /// <summary>
        /// Box covers the arrow's line.
        /// </summary>
        public override BoundingBox ClippingBox => Value.Line.BoundingBox;

        /// <summary>
        /// Uses the direction before normalisation, so ToString shows the line's component lengths
        /// rather than a unit vector.
        /// </summary>
        Vector3d Direction => Value.Line.Direction;

        public override void DrawViewportWires(IGH_PreviewWireArgs args)
        {
            Value.Draw(args.Viewport, args.Pipeline, args.Color);
        }

        public override IGH_Goo Duplicate()
        {
            // The copy wraps the same IArrow instance.
            return new ArrowGoo(Value);
        }

        public override string ToString()
        {
            // Checks only for a null value, so an arrow with an invalid line still formats its
            // direction.
            if (Value == null)
            {
                return "InvalidArrow";
            }
            // Example: a line from (0,0,0) to (2,0.04,1) gives "Arrow (2.0,0.0,1.0)".
            return "Arrow (" + Format(Direction.X) + "," + Format(Direction.Y) + "," + Format(Direction.Z) + ")";
        }

        private static string Format(double number)
        {
            // The en-US culture keeps a dot as the decimal separator whatever the machine's
            // locale.
            return number.ToString("0.0", new CultureInfo("en-US", false));
        }
    }
}
