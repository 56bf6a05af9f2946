namespace Quariro.Net.Abstractions.RhinoWrappers
{
    /// <summary>
    /// A chunk of an archive, read like any reader.
    /// </summary>
    public interface IGH_Chunk : IGH_IReader
    {
    }
}
