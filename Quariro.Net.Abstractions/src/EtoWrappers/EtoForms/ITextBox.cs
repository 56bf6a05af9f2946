/*
 * Editable text field whose TextChanging event supplies the proposed new text.
 */
using System;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    public interface ITextBox : ITextControl
    {
        string PlaceholderText { get; set; }
        event EventHandler<ITextChangingEventArgs> TextChanging;

        void Focus();
    }
}
