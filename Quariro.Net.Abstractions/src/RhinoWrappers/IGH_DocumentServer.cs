/*
 * Document server where documents are added, removed one by one, or removed all at once.
 */
namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public interface IGH_DocumentServer : IWrapped
    {
        void AddDocument(IGH_Document document);

        void RemoveDocument(IGH_Document document);

        void RemoveAllDocuments();
    }
}
