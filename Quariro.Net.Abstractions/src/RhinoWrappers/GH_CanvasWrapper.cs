/*
 * Wraps a host canvas and lets callers read or replace the document it shows, with null mapped to
 * null in both directions.
 */
using Grasshopper.Kernel;
using Quariro.Net.Abstractions.RhinoWrappers;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_CanvasWrapper : IGH_Canvas
    {
        private readonly Grasshopper.GUI.Canvas.GH_Canvas _instance;

        public GH_CanvasWrapper(Grasshopper.GUI.Canvas.GH_Canvas existing)
        {
            _instance = existing;
        }

        public object Wrapped => _instance;
        public IGH_Document Document
        {
            get { return _instance.Document is null ? null : new GH_DocumentWrapper(_instance.Document); }
            // A non-null value must wrap a host GH_Document, because Wrapped is cast to that type.
            set { _instance.Document = value is null ? null : (GH_Document)value.Wrapped; }
        }
    }
}
