/*
 * Wraps an Eto button. Plain Click handlers pass straight to the Eto event, while async handlers
 * are adapted through lambdas that are kept in a list so they can be detached later.
 */
using System.Linq.Expressions;
using System.Windows.Input;
using Eto.Forms;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms;
public class ButtonWrapper : TextControlWrapper, IButton
{
    private readonly Eto.Forms.Button _instance;
    /// <summary>
    /// Pairs each async handler with the adapter subscribed for it; removal needs that same
    /// adapter, because a new lambda would not match the delegate Eto holds.
    /// </summary>
    private readonly List<(Func<object?, EventArgs, Task> Source, EventHandler<EventArgs> Handler)> _clickAsyncHandlers = new();

    public ButtonWrapper() : this(new Eto.Forms.Button()) { }
    public ButtonWrapper(Eto.Forms.Button instance)
        : base(instance)
    {
        _instance = instance;
    }

    public virtual event Func<object?, EventArgs, Task>? ClickAsync
    {
        add
        {
            if (value is null) { return; }
            // The adapter calls the async handler and drops the returned Task, so Eto's Click does
            // not wait for it to finish.
            EventHandler<EventArgs> handler = (s, e) => value(s, e);
            _clickAsyncHandlers.Add((value, handler));
            _instance.Click += handler;
        }
        remove
        {
            // Searches from the end, so if a handler was added twice its latest subscription is
            // detached first; unknown or null handlers are ignored.
            var index = _clickAsyncHandlers.FindLastIndex(h => h.Source == value);
            if (index < 0) { return; }
            _instance.Click -= _clickAsyncHandlers[index].Handler;
            _clickAsyncHandlers.RemoveAt(index);
        }
    }
    public virtual event EventHandler<EventArgs> Click
    {
        add
        {
            _instance.Click += value;
        }
        remove
        {
            _instance.Click -= value;
        }
    }

    public void BindCommandDataContext<TContext>(Expression<Func<TContext, ICommand>> sourceProperty)
        => _instance.BindDataContext(c => c.Command, sourceProperty);
}
