/*
 * Wraps a host cluster as an active object and opens its inner document with a password.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using Quariro.Net.Abstractions.RhinoWrappers;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_ClusterWrapper : GH_ActiveObjectWrapper, IGH_Cluster
    {
        private readonly GH_Cluster _instance;

        public GH_ClusterWrapper(GH_Cluster existing) : base(existing)
        {
            _instance = existing;
        }
        public IGH_Document Document(string password)
        {
            var doc = _instance.Document(password);
            // A null inner document is passed on as null instead of being wrapped, so callers must
            // check for it.
            if (doc is null)
            {
                return null;
            }

            return new GH_DocumentWrapper(doc);
        }
    }
}
