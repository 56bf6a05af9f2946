/*
 * Clickable text control with both a task-returning and a regular click event, plus binding of its
 * command to a data-context property.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    public interface IButton : ITextControl
    {
        event Func<object, EventArgs, Task> ClickAsync;
        event EventHandler<EventArgs> Click;

        void BindCommandDataContext<TContext>(Expression<Func<TContext, ICommand>> sourceProperty);
    }
}
