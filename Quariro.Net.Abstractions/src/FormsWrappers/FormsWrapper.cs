/*
 * Creates Windows Forms menu items and separators, and wraps images. Each result is returned
 * behind its interface wrapper. A new menu item gets only its text set when it is created.
 */
using Eto.Forms;
using Grasshopper.GUI;
using System.Windows.Forms;
using Image = System.Drawing.Image;

namespace Quariro.Net.Abstractions.FormsWrappers
{
    public class FormsWrapper : IForms
    {
        public IToolStripMenuItem ToolStripMenuItem(string text) => new ToolStripMenuItemWrapper(new System.Windows.Forms.ToolStripMenuItem { Text = text });
        public IToolStripSeparator ToolStripSeparator() => new ToolStripSeparatorWrapper(new System.Windows.Forms.ToolStripSeparator());
        public IImage Image(Image image) => new ImageWrapper(image);
    }
}
