/*
 * Base for plain synchronous components of the plugin. It uses the name as the nickname and the
 * tab as the subcategory, and stays hidden from the toolbar.
 */
using Grasshopper.Kernel;

namespace Quariro.Net.GH.Quariro.Components;

public abstract class QuariroComponent : GH_Component
{
    public QuariroComponent(string name, string description, PluginInfo.PluginTabs tab) : base(name, name, description,
        PluginInfo.PluginName, tab.ToString())
    {
    }

    public override GH_Exposure Exposure => GH_Exposure.hidden;
}
