/*
 * Menu entry with text, an image and a Click event.
 */
using System;

namespace Quariro.Net.Abstractions.FormsWrappers
{
    public interface IToolStripItem : IWrapped
    {
        event EventHandler Click;
        string Text { get; set; }
        IImage Image { get; set; }
    }
}
