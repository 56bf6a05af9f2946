/*
 * Wraps an IDimensionAngular as preview data. Validity needs a valid arc, clipping uses the arc's
 * box, and drawing is handed to the dimension itself.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Quariro.Net.GH.Types.Adapters;

namespace Quariro.Net.GH.Types
{
    public class DimensionAngularGoo : CaltalorPreviewDataGoo<IDimensionAngular>
    {
        public DimensionAngularGoo() : base()
        {
        }

        public DimensionAngularGoo(IDimensionAngular value) : base(value)
        {
        }

        /// <summary>
        /// An empty goo is invalid.
        /// </summary>
        public override bool IsValid => Value != null && Value.Arc.IsValid;

        public override string TypeName => "Angular Dimension";

        public override string TypeDescription => "Caltalor Angular Dimension";

        /// <summary>
        /// Box covers the arc.
        /// </summary>
        public override BoundingBox ClippingBox => Value.Arc.BoundingBox();

        public override void DrawViewportWires(IGH_PreviewWireArgs args)
        {
            Value.Draw(args.Viewport, args.Pipeline, args.Color);
        }

        public override IGH_Goo Duplicate()
        {
            // The copy wraps the same dimension instance.
            return new DimensionAngularGoo(Value);
        }

        public override string ToString()
        {
            // Through the null-conditional, a null value gives "Angular dimension ()".
            return "Angular dimension (" + Value?.Text + ")";
        }

    }
}
