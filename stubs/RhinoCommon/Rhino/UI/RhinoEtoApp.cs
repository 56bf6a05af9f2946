// Stand-in for the host (Rhino): the host's main Eto window, a window of the headless Eto platform.
using Eto.Forms;

namespace Rhino.UI
{
    public static class RhinoEtoApp
    {
        private static Window _mainWindow;

        public static Window MainWindow
        {
            get
            {
                Eto.Headless.HeadlessPlatform.Initialize();
                return _mainWindow ??= new Form { Title = "Rhino" };
            }
        }
    }
}
