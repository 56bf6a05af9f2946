using global::Quariro.Net.Abstractions.FormsWrappers;

namespace Quariro.Net.GH.Quariro.Controls
{
    /// <summary>
    /// Menu item that opens the about dialog.
    /// </summary>
    public interface IAboutButton : IToolStripItem
    {
    }
}
