/*
 * Control showing text, with a text color and binding of Text to a string property of the data
 * context, chosen by expression.
 */
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;
using System;
using System.Linq.Expressions;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    public interface ITextControl : IControl
    {
        string Text { get; set; }
        IColor TextColor { get; set; }

        void BindTextDataContext<TContext>(Expression<Func<TContext, string>> sourceProperty);
    }
}
