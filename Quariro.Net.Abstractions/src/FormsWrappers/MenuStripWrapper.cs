/*
 * Wraps a Windows Forms menu strip; each read of Items gives a new collection wrapper over the
 * strip's live item collection.
 */
namespace Quariro.Net.Abstractions.FormsWrappers;


public class MenuStripWrapper : IMenuStrip, IWrapped
{
    private readonly System.Windows.Forms.MenuStrip _instance;

    public MenuStripWrapper(System.Windows.Forms.MenuStrip existing)
    {
        _instance = existing;
    }


    #region IWrapped Impl
    public object Wrapped => _instance;
    #endregion

    public IToolStripItemCollection Items => new ToolStripItemCollectionWrapper(_instance.Items);

};
