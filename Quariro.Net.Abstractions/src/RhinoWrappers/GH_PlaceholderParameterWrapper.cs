/*
 * Marks a host placeholder parameter with the placeholder interfaces and keeps all behaviour of
 * the param wrapper. The converter selects it by the host's full type name.
 */
using Grasshopper.Kernel;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_PlaceholderParameterWrapper : GH_ParamWrapper, IGH_PlaceholderObject, IGH_PlaceholderParameter
    {
        private readonly IGH_Param _instance;

        public GH_PlaceholderParameterWrapper(IGH_Param existing) : base(existing)
        {
            _instance = existing;
        }
    }
}
