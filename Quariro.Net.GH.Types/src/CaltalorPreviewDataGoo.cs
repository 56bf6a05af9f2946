/*
 * Adds preview support to CaltalorGoo. Grasshopper's wire-drawing arguments are wrapped in an
 * adapter and passed to the abstract overload that subclasses implement, while mesh drawing does
 * nothing.
 */
using Grasshopper.Kernel;
using Quariro.Net.GH.Types.Adapters;
using Rhino.Geometry;

namespace Quariro.Net.GH.Types
{
    public abstract class CaltalorPreviewDataGoo<T> : CaltalorGoo<T>, IGH_PreviewData
    {
        public abstract BoundingBox ClippingBox { get; }

        public abstract void DrawViewportWires(IGH_PreviewWireArgs args);

        protected CaltalorPreviewDataGoo() : base()
        {
        }

        protected CaltalorPreviewDataGoo(T internal_data) : base(internal_data)
        {
        }

        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            // Not used
        }

        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
            DrawViewportWires(new GH_PreviewWireArgsAdapter(args));
        }
    }


}
