/*
 * Wraps Windows Forms tool strip items and their collections so menus can be searched and
 * extended: Find yields wrappers for the matching items, menu items expose their drop-down
 * collection, and Add takes any wrapper whose Wrapped holds a ToolStripItem.
 */
namespace Quariro.Net.Abstractions.FormsWrappers;
public class ToolStripItemWrapper : IToolStripItem, IWrapped
{
    private readonly System.Windows.Forms.ToolStripItem _instance;

    public ToolStripItemWrapper(System.Windows.Forms.ToolStripItem existing)
    {
        _instance = existing;
    }

    #region IWrapped Impl
    public object Wrapped => _instance;
    #endregion
    public string Text { get => _instance.Text; set => _instance.Text = value; }

    public IImage? Image
    {
        get => _instance.Image is not null ? new ImageWrapper(_instance.Image) : default;
        // The as cast turns a null value, or a Wrapped that is not an image, into null, which
        // clears the item's image instead of throwing.
        set => _instance.Image = value?.Wrapped as System.Drawing.Image;
    }

    public virtual event EventHandler Click
    {
        add { _instance.Click += value; }
        remove { _instance.Click -= value; }
    }
}

public class ToolStripItemCollectionWrapper : IToolStripItemCollection, IWrapped
{
    private readonly System.Windows.Forms.ToolStripItemCollection _instance;

    public ToolStripItemCollectionWrapper(System.Windows.Forms.ToolStripItemCollection existing)
    {
        _instance = existing;
    }

    #region IWrapped
    public object Wrapped => _instance;
    #endregion

    #region
    /// <summary>
    /// Returns the index that Windows Forms gives the added item; the cast throws unless
    /// item.Wrapped is a ToolStripItem.
    /// </summary>
    public int Add(IToolStripItem item)
    {
        return _instance.Add((System.Windows.Forms.ToolStripItem)item.Wrapped);
    }

    public IEnumerable<IToolStripItem> Find(string key, bool searchAllChildren)
    {
        // Find runs at once, but wrappers are made only while the caller enumerates, and each new
        // enumeration makes new ones. Menu items get a ToolStripMenuItemWrapper so callers can
        // reach DropDownItems; separators and other items get the base wrapper.
        return _instance.Find(key, searchAllChildren)
            .Select<System.Windows.Forms.ToolStripItem, ToolStripItemWrapper>(found =>
            {
                return found is System.Windows.Forms.ToolStripMenuItem menu
                    ? new ToolStripMenuItemWrapper(menu)
                    : new ToolStripItemWrapper(found);
            });
    }
    #endregion
}

public class ToolStripMenuItemWrapper : ToolStripItemWrapper, IToolStripMenuItem
{
    private readonly System.Windows.Forms.ToolStripMenuItem _instance;

    public ToolStripMenuItemWrapper(System.Windows.Forms.ToolStripMenuItem existing)
        : base(existing)
    {
        _instance = existing;
    }

    public virtual IToolStripItemCollection DropDownItems => new ToolStripItemCollectionWrapper(_instance.DropDownItems);
};

public class ToolStripSeparatorWrapper : ToolStripItemWrapper, IToolStripSeparator
{
    public ToolStripSeparatorWrapper(System.Windows.Forms.ToolStripSeparator existing)
        : base(existing)
    {
        // No other wrappers required
    }
}
