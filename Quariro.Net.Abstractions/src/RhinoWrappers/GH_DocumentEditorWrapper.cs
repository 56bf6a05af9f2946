/*
 * Wraps the host Windows Forms document editor so callers can read or replace its main menu strip.
 */
using Grasshopper.GUI;
using Quariro.Net.Abstractions.FormsWrappers;
using System.Windows.Forms;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_DocumentEditorWrapper : IGH_DocumentEditor
    {
        private readonly GH_DocumentEditor _instance;

        public GH_DocumentEditorWrapper(GH_DocumentEditor existing)
        {
            _instance = existing;
        }

        public IMenuStrip MainMenuStrip
        {
            get => _instance.MainMenuStrip is null ? null : new MenuStripWrapper(_instance.MainMenuStrip);
            // A non-null value must wrap a Windows Forms MenuStrip, because Wrapped is cast to
            // one. Null clears the menu.
            set => _instance.MainMenuStrip = value is null ? null : (MenuStrip)value.Wrapped;

        }
        public object Wrapped => _instance;
    }
}
