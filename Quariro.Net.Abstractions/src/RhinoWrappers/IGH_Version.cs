/*
 * Grasshopper version number in major, minor and revision parts.
 */
namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public interface IGH_Version : IWrapped
    {
        int Major { get; }
        int Minor { get; }
        int Revision { get; }

        bool Equals(object obj);
    }
}
