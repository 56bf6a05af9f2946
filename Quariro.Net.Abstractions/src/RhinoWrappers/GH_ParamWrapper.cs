using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Quariro.Net.Abstractions.RhinoWrappers;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    /// <summary>
    /// Adds data and source access for parameters.
    /// </summary>
    public class GH_ParamWrapper : GH_ActiveObjectWrapper, IIGH_Param
    {
        private readonly IGH_Param _instance;

        // Num of non-null data items in volatile data.
        public int VolatileDataCount
        {
            get
            {
                return _instance.VolatileDataCount;
            }
        }

        // Gets a list of all input params. Actually sources are always params.
        public IList<IIGH_Param> Sources
        {
            get
            {
                // Sources are always wrapped as plain params, never placeholders, and the list is
                // rebuilt on each access.
                return _instance.Sources.Select(param => new GH_ParamWrapper(param)).Cast<IIGH_Param>().ToList();
            }
        }
        // Gets access to the number of sources of this param.
        public int SourceCount
        {
            get
            {
                return _instance.SourceCount;
            }
        }

        // Gets the wrapped kind of the param.
        public GH_ParamKindWrapper Kind
        {
            get
            {
                return (GH_ParamKindWrapper)_instance.Kind;
            }
        }

        // Gets access to raw volatile param data.
        public IGH_Structure VolatileData
        {
            get
            {
                return _instance.VolatileData;
            }
        }

        public GH_ParamWrapper(IGH_Param existing) : base(existing)
        {
            _instance = existing;
        }

        /// <summary>
        /// The result reports whether the host accepted the tree.
        /// </summary>
        public bool AddVolatileDataTree(IGH_Structure tree)
        {
            return _instance.AddVolatileDataTree(tree);
        }

        /// <summary>
        /// Clearing, collecting and computing are separate host steps, so callers control their
        /// order.
        /// </summary>
        public void ClearData()
        {
            _instance.ClearData();
        }

        public void CollectData()
        {
            _instance.CollectData();
        }

        public void ComputeData()
        {
            _instance.ComputeData();
        }
    }
}
