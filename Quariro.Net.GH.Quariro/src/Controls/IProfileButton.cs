using global::Quariro.Net.Abstractions.FormsWrappers;

namespace Quariro.Net.GH.Quariro.Controls
{
    /// <summary>
    /// Menu item that opens the profile dialog.
    /// </summary>
    public interface IProfileButton : IToolStripMenuItem
    {
    }
}
