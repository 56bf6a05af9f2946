// Stand-in for the host's GH_IO: reads named values and child chunks back from a chunk.
using GH_IO.Types;

namespace GH_IO.Serialization
{
    public interface GH_IReader
    {
        string Name { get; }

        /// <summary>The first child chunk of that name, or null.</summary>
        GH_IReader FindChunk(string name);

        /// <summary>The string kept under that name, or null when there is none.</summary>
        string GetString(string name);

        /// <summary>The other getters throw a KeyNotFoundException when nothing is kept under that name.</summary>
        int GetInt32(string name);

        bool GetBoolean(string name);

        Guid GetGuid(string name);

        GH_Version GetVersion(string name);
    }
}
