using Quariro.Net.Abstractions.RhinoWrappers;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    /// <summary>
    /// Gives access to the loaded libraries and to the library that supplies a given object.
    /// </summary>
    public class GH_ComponentServerWrapper : IGH_ComponentServer
    {
        private readonly Grasshopper.Kernel.GH_ComponentServer _instance;

        public GH_ComponentServerWrapper(Grasshopper.Kernel.GH_ComponentServer instance)
        {
            _instance = instance;
        }

        public object Wrapped => _instance;
        /// <summary>
        /// Copies into a new read-only list on every access, so repeated reads allocate and the
        /// snapshot does not track later loads.
        /// </summary>
        public ReadOnlyCollection<IGH_AssemblyInfo> Libraries => _instance.Libraries.Select(lib => new GH_AssemblyInfoWrapper(lib)).Cast<IGH_AssemblyInfo>().ToList().AsReadOnly();
        public IGH_AssemblyInfo FindAssemblyByObject(IIGH_DocumentObject docObject)
        {
            // The object passed in must wrap a host document object or the cast throws; an object
            // that no loaded library supplies gives null.
            var library = _instance.FindAssemblyByObject((Grasshopper.Kernel.IGH_DocumentObject)docObject.Wrapped);
            return library is null ? null : new GH_AssemblyInfoWrapper(library);
        }
    }
}
