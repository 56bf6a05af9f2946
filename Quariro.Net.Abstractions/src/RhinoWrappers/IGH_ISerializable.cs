/*
 * Objects that read their state from a Grasshopper reader and report the outcome as a bool.
 */
namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public interface IGH_ISerializable : IWrapped
    {
        bool Read(IGH_IReader reader);
    }
}
