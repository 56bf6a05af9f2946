namespace Quariro.Net.Abstractions.FormsWrappers
{
    /// <summary>
    /// A separator line between menu items.
    /// </summary>
    public interface IToolStripSeparator : IToolStripItem
    {
    }
}
