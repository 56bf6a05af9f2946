/*
 * Declares a factory that creates a menu item from display text and a path.
 */
using global::Quariro.Net.Abstractions.FormsWrappers;

namespace Quariro.Net.GH.Quariro.Controls
{
    public interface IButtonFactory
    {
        IToolStripMenuItem CreateOpenButton(string text, string path);
    }
}
