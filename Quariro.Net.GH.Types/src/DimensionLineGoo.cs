/*
 * Wraps an IDimensionLine as preview data. Validity needs a valid line, clipping uses the line's
 * box, and drawing is handed to the dimension's own Draw.
 */
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Grasshopper;
using Quariro.Net.GH.Types.Adapters;

namespace Quariro.Net.GH.Types
{
    public class DimensionLineGoo : CaltalorPreviewDataGoo<IDimensionLine>
    {
        /// <summary>
        /// An empty goo is invalid.
        /// </summary>
        public override bool IsValid => Value != null && Value.Line.IsValid;

        public override BoundingBox ClippingBox => Value.Line.BoundingBox;

        public override string TypeName => "Dimension Line";

        public override string TypeDescription => "Caltalor Dimension Line";

        public DimensionLineGoo() : base()
        { }

        public DimensionLineGoo(IDimensionLine def) : base(def)
        { }

        public override IGH_Goo Duplicate()
        {
            // The copy wraps the same dimension instance.
            return new DimensionLineGoo(Value);
        }

        public override string ToString()
        {
            // A null value yields "Dimension ()" through the null-conditional.
            return "Dimension (" + Value?.Text + ")";
        }

        public override void DrawViewportWires(IGH_PreviewWireArgs args)
        {
            Value.Draw(args.Viewport, args.Pipeline, args.Color);
        }
    }
}
