/*
 * Grasshopper goo around an ITag that draws the tag as viewport wires and reports its origin as
 * the clipping box.
 */
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Types.Adapters;
using Quariro.Net.Model;
using Quariro.Net.Model.Geometry;
using Rhino.Geometry;

namespace Quariro.Net.GH.Types
{
    public class TagGoo : CaltalorPreviewDataGoo<ITag>
    {
        public TagGoo() : base()
        {
        }

        public TagGoo(ITag def) : base(def)
        {
        }

        /// <summary>
        /// Valid only when the tag's Text is set.
        /// </summary>
        public override bool IsValid => Value.Text is not null;

        public override string TypeName => "Tag";

        public override string TypeDescription => "Caltalor Tag";

        /// <summary>
        /// A box around the origin point alone has zero size, so the text's own extent is not part
        /// of the clipping box.
        /// </summary>
        public override BoundingBox ClippingBox => new BoundingBox(new Point3d[] { Value.Origin });

        public override IGH_Goo Duplicate()
        {
            // The new goo gets the same ITag object that this one holds.
            return new TagGoo(Value);
        }

        public override string ToString()
        {
            return $"Tag ({Value.Text})";
        }

        public override void DrawViewportWires(IGH_PreviewWireArgs args)
        {
            // Drawing is handed to the tag itself, using the wire colour Grasshopper supplies in
            // the preview args.
            Value.Draw(args.Viewport, args.Pipeline, args.Color);
        }

    }
}
