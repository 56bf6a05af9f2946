/*
 * Exposes the host's global instances through one InstancesWrapper, created once in the
 * constructor.
 */
using Grasshopper;

namespace Quariro.Net.Abstractions
{
    public class GrasshopperWrapper : IGrasshopper
    {
        public GrasshopperWrapper()
        {
            Instances = new InstancesWrapper();
        }
        public IInstances Instances { get; }
    }
}
