/*
 * Base for display components; it fixes each one's plugin tab to Display.
 */
using Quariro.Net.GH.Quariro;

namespace Quariro.Net.GH.Quariro.Components.Display;

public abstract class DisplayComponent : QuariroComponent
{
  public DisplayComponent(string name, string description) : base(name, description, PluginInfo.PluginTabs.Display) { }
}
