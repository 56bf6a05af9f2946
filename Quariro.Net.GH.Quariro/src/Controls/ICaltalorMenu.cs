using global::Quariro.Net.Abstractions.FormsWrappers;

namespace Quariro.Net.GH.Quariro.Controls
{
    /// <summary>
    /// The Caltalor menu added to the editor's main menu.
    /// </summary>
    public interface ICaltalorMenu : IToolStripMenuItem
    {
    }
}
