/*
 * Grasshopper parameter with its volatile data tree, its sources and its kind. ClearData,
 * CollectData and ComputeData act on that data, and AddVolatileDataTree adds a whole tree at once.
 */
using System.Collections.Generic;
using Grasshopper.Kernel.Data;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public interface IIGH_Param : IIGH_ActiveObject
    {
        IGH_Structure VolatileData { get; }
        int VolatileDataCount { get; }
        int SourceCount { get; }
        IList<IIGH_Param> Sources { get; }
        GH_ParamKindWrapper Kind { get; }
        bool AddVolatileDataTree(IGH_Structure tree);
        void ClearData();
        void CollectData();
        void ComputeData();
    }
}
