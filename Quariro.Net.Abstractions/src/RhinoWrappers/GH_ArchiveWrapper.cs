/*
 * Wraps a host serialization archive: it loads data from binary or XML, moves named objects into
 * and out of the archive, and reaches its root chunk as a wrapped reader.
 */
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_ArchiveWrapper : IGH_Archive
    {
        private readonly GH_Archive _instance;
        public GH_ArchiveWrapper(GH_Archive archive)
        {
            _instance = archive;
        }
        public object Wrapped => _instance;
        /// <summary>
        /// Each read makes a new chunk wrapper around the current root node.
        /// </summary>
        public IGH_Chunk GetRootNode { get => new GH_ChunkWrapper(_instance.GetRootNode); }
        public bool AppendObject(IGH_ISerializable target, string targetName)
        {
            // The target must wrap a host serializable object, because Wrapped is cast to that
            // type and any other object makes the cast throw.
            return _instance.AppendObject((GH_IO.GH_ISerializable)target.Wrapped, targetName);
        }
        public bool Deserialize_Binary(byte[] data)
        {
            return _instance.Deserialize_Binary(data);
        }
        public bool Deserialize_Xml(string xmlContent)
        {
            return _instance.Deserialize_Xml(xmlContent);
        }
        public bool ExtractObject(IGH_ISerializable target, string targetName)
        {
            return _instance.ExtractObject((GH_IO.GH_ISerializable)target.Wrapped, targetName);
        }
    }
}
