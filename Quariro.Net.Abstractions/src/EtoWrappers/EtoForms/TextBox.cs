/*
 * Wraps an Eto text box and its TextChanging event. Each handler written for this library's
 * argument type is adapted to an Eto handler that puts Eto's arguments into a new
 * TextChangingEventWrapper for every event. The handler and adapter pairs are kept so the adapter
 * can be detached.
 */
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms;

public class TextChangingEventWrapper : ITextChangingEventArgs
{
    private readonly Eto.Forms.TextChangingEventArgs _instance;

    public TextChangingEventWrapper(Eto.Forms.TextChangingEventArgs instance)
    {
        _instance = instance;
    }

    #region IWrapped

    public object Wrapped => _instance;

    #endregion

    public string NewText => _instance.NewText;
}
public class TextBoxWrapper : TextControlWrapper, ITextBox
{
    private readonly Eto.Forms.TextBox _instance;
    /// <summary>
    /// Maps each subscribed handler to its adapter; removal looks the adapter up here, since a new
    /// lambda would not equal the one Eto holds, and it takes the last match so duplicate
    /// subscriptions are undone latest first.
    /// </summary>
    private readonly List<(EventHandler<ITextChangingEventArgs> Source, EventHandler<Eto.Forms.TextChangingEventArgs> Handler)> _textChangingHandlers = new();

    public TextBoxWrapper() : this(new Eto.Forms.TextBox()) { }

    public TextBoxWrapper(Eto.Forms.TextBox existing)
        : base(existing)
    {
        _instance = existing;
    }

    public string PlaceholderText { get => _instance.PlaceholderText; set => _instance.PlaceholderText = value; }

    public event EventHandler<ITextChangingEventArgs> TextChanging
    {
        add
        {
            if (value is null) { return; }
            EventHandler<Eto.Forms.TextChangingEventArgs> handler = (s, a) => value(s, new TextChangingEventWrapper(a));
            _textChangingHandlers.Add((value, handler));
            _instance.TextChanging += handler;
        }
        remove
        {
            var index = _textChangingHandlers.FindLastIndex(h => h.Source == value);
            if (index < 0) { return; }
            _instance.TextChanging -= _textChangingHandlers[index].Handler;
            _textChangingHandlers.RemoveAt(index);
        }
    }

    public void Focus()
    {
        _instance.Focus();
    }
}
