using Grasshopper.Kernel.Types;
using Newtonsoft.Json.Linq;

namespace Quariro.Net.GH.Types
{
    /// <summary>
    /// JSON resource; same storage as JSONObjectGoo with its own label and copy type.
    /// </summary>
    public class ResourceGoo : JSONObjectGoo
    {
        public ResourceGoo() : base()
        {
        }

        public ResourceGoo(JObject def) : base(def)
        {
        }

        /// <summary>
        /// Rebuilds the JObject so the copy does not share tokens; a null value gives an empty copy.
        /// </summary>
        public ResourceGoo(ResourceGoo other) : base(other.m_value is null ? null : JObject.FromObject(other.m_value))
        { }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "null";
            }
            return $"Resource<{m_value}>";
        }


        /// <summary>
        /// Returns a ResourceGoo so the copy keeps its resource type.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new ResourceGoo(this);
        }
    }
}
