/*
 * Event data carrying the text a text box is about to receive.
 */
namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    public interface ITextChangingEventArgs : IWrapped
    {
        string NewText { get; }
    }
}
