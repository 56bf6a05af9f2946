/*
 * Wraps a host component's parameter server, exposing its owner and its input and output
 * parameters as wrappers.
 */
using Grasshopper.Kernel;
using Quariro.Net.Abstractions.RhinoWrappers;
using System.Collections.Generic;
using System.Linq;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_ComponentParamServerWrapper : IGH_ComponentParamServer
    {
        private readonly GH_ComponentParamServer _instance;

        public GH_ComponentParamServerWrapper(GH_ComponentParamServer existing)
        {
            _instance = existing;
        }

        public object Wrapped => _instance;
        public IIGH_Component Owner => new GH_ComponentWrapper(_instance.Owner);
        /// <summary>
        /// Each read builds a fresh list of new GH_ParamWrapper objects, so edits to that list
        /// never reach the host. Every entry is wrapped as a plain param, placeholders included.
        /// </summary>
        public List<IIGH_Param> Input => _instance.Input.Select(param => new GH_ParamWrapper(param)).Cast<IIGH_Param>().ToList();
        public List<IIGH_Param> Output => _instance.Output.Select(param => new GH_ParamWrapper(param)).Cast<IIGH_Param>().ToList();
    }
}
