/*
 * Bases every hidden parameter here: the named constructor builds the Grasshopper instance
 * description, filing it under the plugin category and the Params subcategory.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Params
{
    public abstract class CaltalorParam<T> : GH_Param<T> where T :class, IGH_Goo {
        public CaltalorParam() : base((IGH_InstanceDescription)null)
        {
        }
        /// <summary>
        /// The nickname is the name's first letter upper-cased ("beam" gives "B"), so an empty name
        /// makes Substring throw.
        /// </summary>
        public CaltalorParam(string name, string description) : base(new GH_InstanceDescription(name, name.Substring(0, 1).ToUpper(), description, PluginInfo.PluginName, (PluginInfo.PluginTabs.Params).ToString()))
        {
        }
        public override GH_Exposure Exposure => GH_Exposure.hidden;
    }
}
