/*
 * Marks a host placeholder component with the placeholder interfaces and keeps all behaviour of
 * the component wrapper. The converter selects it by the host's full type name.
 */
using Grasshopper.Kernel;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_PlaceholderComponentWrapper : GH_ComponentWrapper, IGH_PlaceholderObject, IGH_PlaceholderComponent
    {
        private readonly IGH_Component _instance;

        public GH_PlaceholderComponentWrapper(IGH_Component existing) : base(existing)
        {
            _instance = existing;
        }
    }
}
