namespace Quariro.Net.Serialization.Flatbuffers.Abstractions
{
    /// <summary>
    /// A request that travels wrapped in a RhinoRequest table.
    /// </summary>
    public interface IFlatbuffersRhinoRequest : IWrappedFlatbuffers<RhinoRequest>
    {
    }
}
