/*
 * Wraps a host serialization reader. It returns found chunks as new reader wrappers and named
 * versions as version wrappers.
 */
using GH_IO.Serialization;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_IReaderWrapper : IGH_IReader
    {
        private readonly GH_IReader _instance;
        public GH_IReaderWrapper(GH_IReader reader)
        {
            _instance = reader;
        }
        public object Wrapped => _instance;
        public IGH_IReader FindChunk(string name)
        {
            // The result is always a new wrapper, even when the host finds no chunk, so callers
            // cannot test the result itself for null.
            return new GH_IReaderWrapper(_instance.FindChunk(name));
        }
        public IGH_Version GetVersion(string name)
        {
            return new GH_VersionWrapper(_instance.GetVersion(name));
        }
    }
}
