/*
 * Exposes a loaded host plug-in library's id, name and core-library flag through the program's
 * interface, reading each value live from the held host object.
 */
using System;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    /// <summary>
    /// Read-only view of a loaded plug-in library's identity.
    /// </summary>
    public class GH_AssemblyInfoWrapper : IGH_AssemblyInfo
    {
        private readonly Grasshopper.Kernel.GH_AssemblyInfo _instance;
        /// <summary>
        /// No null check is made here, so a null library fails only when Id, IsCoreLibrary or Name
        /// is read.
        /// </summary>
        public GH_AssemblyInfoWrapper(Grasshopper.Kernel.GH_AssemblyInfo existing)
        {
            _instance = existing;
        }
        public object Wrapped => _instance;
        public Guid Id => _instance.Id;
        public bool IsCoreLibrary => _instance.IsCoreLibrary;
        public string Name => _instance.Name;
    }
}
