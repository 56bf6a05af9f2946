/*
 * Presents a host chunk through the reader wrapper, which it extends without changes.
 */
using GH_IO.Serialization;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_ChunkWrapper : GH_IReaderWrapper, IGH_Chunk
    {
        public GH_ChunkWrapper(GH_Chunk chunk) : base(chunk)
        {
        }
    }
}
