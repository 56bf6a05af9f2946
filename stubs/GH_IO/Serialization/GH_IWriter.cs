// Stand-in for the host's GH_IO: writes named values and child chunks into a chunk.
namespace GH_IO.Serialization
{
    public interface GH_IWriter
    {
        string Name { get; }

        /// <summary>Adds a child chunk of that name and returns it.</summary>
        GH_IWriter CreateChunk(string name);

        /// <summary>Each Set keeps the value under its name, replacing an earlier one of that name.</summary>
        void SetString(string name, string value);

        void SetInt32(string name, int value);

        void SetBoolean(string name, bool value);

        void SetGuid(string name, Guid value);
    }
}
