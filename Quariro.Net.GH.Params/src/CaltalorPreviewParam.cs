/*
 * Adds viewport preview to the hidden parameter base. Wire drawing and the clipping box both read
 * the same AllVolatileData items, each cast to T, so whatever a subclass returns there is both
 * drawn and boxed. With no data the box stays BoundingBox.Empty, and mesh drawing does nothing.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace Quariro.Net.GH.Params
{
    public abstract class CaltalorPreviewParam<T> : CaltalorParam<T>, IGH_PreviewObject where T : class, IGH_PreviewData, IGH_Goo
    { 
        public CaltalorPreviewParam() { }
        public CaltalorPreviewParam(string name, string description) : base(name, description) { }

        public bool Hidden { get; set; }
        public bool IsPreviewCapable => true;

        /// <summary>
        /// The union of the drawn items' boxes.
        /// </summary>
        public BoundingBox ClippingBox => AllVolatileData.Cast<T>().Aggregate(BoundingBox.Empty, (box, goo) => BoundingBox.Union(box, goo.ClippingBox));

        /// <summary>
        /// Builds new wire arguments for each item from the viewport, display, wire colour and
        /// default curve thickness; an item that is not a T throws at the cast.
        /// </summary>
        public void DrawViewportWires(IGH_PreviewArgs args)
        {
            foreach (var goo in AllVolatileData)
            {
                ((T)goo).DrawViewportWires(new GH_PreviewWireArgs(args.Viewport, args.Display, args.WireColour, args.DefaultCurveThickness));
            }
        }

        public void DrawViewportMeshes(IGH_PreviewArgs args)
        {
        }

        /// <summary>
        /// Passing true skips null entries, so neither the casts nor the ClippingBox union meet a
        /// null item.
        /// </summary>
        public virtual IGH_StructureEnumerator AllVolatileData => VolatileData.AllData(true);
    }

}
