/*
 * Text control whose Command can be set directly or bound from a data-context property.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    public interface ILinkButton : ITextControl
    {
        ICommand Command { get; set; }

        void BindCommandDataContext<TContext>(Expression<Func<TContext, ICommand>> sourceProperty);
    }
}
