namespace Quariro.Net.Abstractions.RhinoWrappers
{
    /// <summary>
    /// Each method returns false on failure rather than throwing.
    /// </summary>
    public interface IGH_Archive : IWrapped
    {
        bool Deserialize_Binary(byte[] data);

        bool Deserialize_Xml(string xmlContent);

        /// <summary>
        /// Reads the named chunk into target.
        /// </summary>
        bool ExtractObject(IGH_ISerializable target, string targetName);

        bool AppendObject(IGH_ISerializable target, string targetName);

        /// <summary>
        /// Gets the chunk information for the root node of the archive.
        /// </summary>
        IGH_Chunk GetRootNode { get; }
    }
}
