/*
 * Gives the Rhino main window as an Eto Window.
 */
using Eto.Forms;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public interface IRhinoEtoApp
    {
        Window MainWindow { get; }
    }
}
