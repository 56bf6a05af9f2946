using System.Collections.Generic;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    /// <summary>
    /// Represents an instance used to describe Grasshopper components.
    /// </summary>
    public interface IGH_ComponentParamServer : IWrapped
    {
        /// <summary>
        /// The component that owns these parameter lists.
        /// </summary>
        IIGH_Component Owner { get; }

        /// <summary>
        /// Input and Output are in display order.
        /// </summary>
        List<IIGH_Param> Input { get; }
        List<IIGH_Param> Output { get; }
    }
}
