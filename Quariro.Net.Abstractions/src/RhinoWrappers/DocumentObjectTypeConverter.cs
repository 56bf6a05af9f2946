/*
 * Converts a Grasshopper document object into the wrapped active-object interface.
 */
using Grasshopper.Kernel;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    internal delegate IIGH_ActiveObject DocumentObjectTypeConverter(IGH_DocumentObject source);
}
