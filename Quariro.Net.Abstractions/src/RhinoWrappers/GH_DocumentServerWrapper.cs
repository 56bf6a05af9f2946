/*
 * Wraps the host document server so documents can be added, removed one at a time, or cleared all
 * at once.
 */
using Grasshopper.Kernel;
using Quariro.Net.Abstractions.RhinoWrappers;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_DocumentServerWrapper : IGH_DocumentServer
    {
        private readonly GH_DocumentServer _instance;

        public GH_DocumentServerWrapper(GH_DocumentServer instance)
        {
            _instance = instance;
        }

        public object Wrapped => _instance;


        public void AddDocument(IGH_Document document)
        {
            // The document passed in must wrap a host GH_Document, because its Wrapped value is
            // cast to that type; the same holds for RemoveDocument.
            _instance.AddDocument((GH_Document)document.Wrapped);
        }
        public void RemoveDocument(IGH_Document document)
        {
            _instance.RemoveDocument((GH_Document)document.Wrapped);
        }
        public void RemoveAllDocuments()
        {
            _instance.RemoveAllDocuments();
        }
    }
}
