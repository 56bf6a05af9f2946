using Eto.Forms;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Quariro.Net.Abstractions.RhinoWrappers;
using System.Collections.Generic;

namespace Quariro.Net.Abstractions
{
    // a conveniest wrapper to get the ghapi-functions from the 'Instances' class
    public class InstancesWrapper : IInstances
    {
        /// <summary>
        /// Maps each subscribed handler to the host-typed lambda made for it, so remove can detach
        /// the same delegate instance that add attached.
        /// </summary>
        private readonly Dictionary<CanvasCreatedEventHandler, Grasshopper.Instances.CanvasCreatedEventHandler> _canvasCreatedHandlers = new Dictionary<CanvasCreatedEventHandler, Grasshopper.Instances.CanvasCreatedEventHandler>();

        //
        // Summary:
        //     Gets a wrapper around the active Eto.Forms document editor.
        public Quariro.Net.Abstractions.EtoWrappers.EtoForms.IWindow EtoDocumentEditor => new EtoWrappers.EtoForms.WindowWrapper(Grasshopper.Instances.EtoDocumentEditor);
        //
        // Summary:
        //     Gets a wrapper around the active Windows Forms document editor.
        public IGH_DocumentEditor DocumentEditor => new GH_DocumentEditorWrapper(Grasshopper.Instances.DocumentEditor);
        //
        // Summary:
        //     Gets the singleton component server object.
        public IGH_ComponentServer ComponentServer => new GH_ComponentServerWrapper(Grasshopper.Instances.ComponentServer);
        //
        // Summary:
        //     Gets the singleton document server object.
        public IGH_DocumentServer DocumentServer => new GH_DocumentServerWrapper(Grasshopper.Instances.DocumentServer);
        //
        // Summary:
        //     Gets the currently active canvas, or null if there is none.
        public IGH_Canvas ActiveCanvas => Grasshopper.Instances.ActiveCanvas is null ? null : new GH_CanvasWrapper(Grasshopper.Instances.ActiveCanvas);

        /// <summary>
        /// Each add wraps the handler in a new lambda; without the dictionary a later remove could
        /// never match it and the subscription would leak.
        /// </summary>
        public event CanvasCreatedEventHandler CanvasCreated
        {
            add
            {
                // The canvas is wrapped fresh on every raise, so two raises never share a wrapper
                // instance.
                Grasshopper.Instances.CanvasCreatedEventHandler handler = (canvas) => value(new GH_CanvasWrapper(canvas));
                if (value is not null)
                {
                    // Subscribing the same handler twice overwrites the entry, so only the last
                    // lambda can be removed and the earlier one stays attached.
                    _canvasCreatedHandlers[value] = handler;
                }
                // A null handler is still attached and is only stored in the map when not null, so
                // raising it throws and remove can never detach it.
                Grasshopper.Instances.CanvasCreated += handler;
            }
            remove
            {
                // Removing a handler that was never added, or is null, does nothing.
                if (value is not null && _canvasCreatedHandlers.TryGetValue(value, out var handler))
                {
                    Grasshopper.Instances.CanvasCreated -= handler;
                    _canvasCreatedHandlers.Remove(value);
                }
            }
        }
    }
}
