/*
 * Item list where Add returns the new item's index and Find searches by key, optionally through
 * all child items.
 */
using System.Collections.Generic;

namespace Quariro.Net.Abstractions.FormsWrappers
{
    public interface IToolStripItemCollection : IWrapped
    {
        int Add(IToolStripItem item);

        IEnumerable<IToolStripItem> Find(string key, bool searchAllChildren);
    }
}
