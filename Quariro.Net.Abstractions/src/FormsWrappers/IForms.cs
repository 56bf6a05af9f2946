/*
 * Factory for Windows Forms menu items and separators, and for images wrapped from System.Drawing.
 */
namespace Quariro.Net.Abstractions.FormsWrappers
{
    public interface IForms
    {
        IToolStripMenuItem ToolStripMenuItem(string text);
        IToolStripSeparator ToolStripSeparator();
        IImage Image(System.Drawing.Image image);
    }
}
