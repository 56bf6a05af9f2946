/*
 * Wraps a host settings server. It reads integer settings by key, returning the given default when
 * needed, and loads settings from a wrapped reader.
 */
using GH_IO.Serialization;
using Grasshopper.Kernel;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_SettingsServerWrapper : IGH_SettingsServer
    {
        private readonly GH_SettingsServer _instance;

        public GH_SettingsServerWrapper(GH_SettingsServer settings)
        {
            _instance = settings;
        }

        public object Wrapped => _instance;
        public int GetValue(string key, int @default) => _instance.GetValue(key, @default);
        /// <summary>
        /// The reader must wrap a host GH_IReader, because its Wrapped value is cast to that type.
        /// </summary>
        public bool Read(IGH_IReader reader) => _instance.Read((GH_IO.Serialization.GH_IReader)reader.Wrapped);

    }
}
