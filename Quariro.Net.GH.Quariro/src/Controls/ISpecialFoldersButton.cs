using global::Quariro.Net.Abstractions.FormsWrappers;

namespace Quariro.Net.GH.Quariro.Controls
{
    /// <summary>
    /// Menu item holding the items that open the plug-in's folders.
    /// </summary>
    public interface ISpecialFoldersButton : IToolStripMenuItem
    {
    }
}
