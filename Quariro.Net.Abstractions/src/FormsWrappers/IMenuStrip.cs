/*
 * Menu bar exposing its top-level items as a wrapped collection.
 */
namespace Quariro.Net.Abstractions.FormsWrappers
{
    public interface IMenuStrip : IWrapped
    {
        IToolStripItemCollection Items { get; }
    }
}
