namespace Quariro.Net.Abstractions.RhinoWrappers
{
    /// <summary>
    /// Lookups return null when the named chunk is missing.
    /// </summary>
    public interface IGH_IReader : IWrapped
    {
        /// <summary>
        /// Gets a child Grasshopper serialization reader by name.
        /// </summary>
        /// <param name="name"></param>
        IGH_IReader FindChunk(string name);

        /// <summary>
        /// Gets the Grasshopper version of a child Grasshopper serialization reader.
        /// If this chunk has no provenance information, <see langword="null"/> is returned.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IGH_Version GetVersion(string name);
    }
}
