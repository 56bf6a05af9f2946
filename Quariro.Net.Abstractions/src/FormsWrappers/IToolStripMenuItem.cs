/*
 * Menu item whose DropDownItems holds its submenu entries.
 */
namespace Quariro.Net.Abstractions.FormsWrappers
{
    public interface IToolStripMenuItem : IToolStripItem
    {
        public IToolStripItemCollection DropDownItems { get; }
    }
}
