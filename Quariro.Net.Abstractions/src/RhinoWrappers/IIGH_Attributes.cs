/*
 * Attributes linking to their top-level attributes and to their owning document object.
 */
namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public interface IIGH_Attributes : IWrapped
    {
        IIGH_Attributes GetTopLevel { get; }
        IIGH_DocumentObject DocObject { get; }
    }
}
