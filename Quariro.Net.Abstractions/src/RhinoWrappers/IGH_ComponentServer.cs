/*
 * Component server listing libraries as a read-only collection and finding the assembly info for a
 * given document object.
 */
using System.Collections.ObjectModel;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public interface IGH_ComponentServer : IWrapped
    {
        IGH_AssemblyInfo FindAssemblyByObject(IIGH_DocumentObject @object);
        ReadOnlyCollection<IGH_AssemblyInfo> Libraries { get; }
    }
}
