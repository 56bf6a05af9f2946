/*
 * Returns Rhino's Eto main window, read again on each access.
 */
namespace Quariro.Net.Abstractions.RhinoWrappers;
public class RhinoEtoAppWrapper : IRhinoEtoApp
{
    public Eto.Forms.Window MainWindow => Rhino.UI.RhinoEtoApp.MainWindow;
}
