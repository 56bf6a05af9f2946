/*
 * Wraps a host component as an active object and adds access to its parameter server. Each read of
 * Params makes a new server wrapper.
 */
using Grasshopper.Kernel;
using Quariro.Net.Abstractions.RhinoWrappers;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_ComponentWrapper : GH_ActiveObjectWrapper, IIGH_Component
    {
        private readonly IGH_Component _instance;

        public GH_ComponentWrapper(IGH_Component existing) : base(existing)
        {
            _instance = existing;
        }
        public IGH_ComponentParamServer Params => new GH_ComponentParamServerWrapper(_instance.Params);
    }
}
