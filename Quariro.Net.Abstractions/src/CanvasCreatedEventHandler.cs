/*
 * Callback type for IInstances.CanvasCreated, receiving the canvas that was created.
 */
using Quariro.Net.Abstractions.RhinoWrappers;

namespace Quariro.Net.Abstractions
{
    public delegate void CanvasCreatedEventHandler(IGH_Canvas canvas);
}
