/*
 * Grasshopper's editor, offered both as an Eto window and as a wrapped editor, together with its
 * component and document servers, the active canvas and a canvas-created event.
 */
using Quariro.Net.Abstractions.EtoWrappers.EtoForms;
using Quariro.Net.Abstractions.RhinoWrappers;

namespace Quariro.Net.Abstractions
{
    public interface IInstances
    {
        IWindow EtoDocumentEditor { get; }
        IGH_DocumentEditor DocumentEditor { get; }
        IGH_ComponentServer ComponentServer { get; }
        IGH_DocumentServer DocumentServer { get; }
        event CanvasCreatedEventHandler CanvasCreated;
        IGH_Canvas ActiveCanvas { get; }
    }
}
