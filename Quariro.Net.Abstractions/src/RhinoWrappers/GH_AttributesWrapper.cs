/*
 * Wraps a host attributes object. It gives the top-level attributes as a new wrapper and passes
 * the owning document object through the shared Wrap converter, so the owner gets its most
 * specific wrapper.
 */
namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_AttributesWrapper : IIGH_Attributes
    {
        private readonly Grasshopper.Kernel.IGH_Attributes _instance;
        public GH_AttributesWrapper(Grasshopper.Kernel.IGH_Attributes existing)
        {
            _instance = existing;
        }
        public object Wrapped => _instance;
        public IIGH_Attributes GetTopLevel => new GH_AttributesWrapper(_instance.GetTopLevel);
        public IIGH_DocumentObject DocObject => GH_DocumentObjectWrapper.Wrap(_instance.DocObject);
    }
}
