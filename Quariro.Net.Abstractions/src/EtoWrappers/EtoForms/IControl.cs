/*
 * Base of the wrapped controls: size, visibility and enabled state. Visible and Enabled can be
 * bound to a bool property of the data context, chosen by a lambda expression.
 */
using System;
using System.Linq.Expressions;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    public interface IControl : IWrapped
    {
        EtoDrawing.ISize Size { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        int Height { get; set; }
        int Width { get; set; }

        void BindVisibleDataContext<TContext>(Expression<Func<TContext, bool>> sourceProperty);
        void BindEnabledDataContext<TContext>(Expression<Func<TContext, bool>> sourceProperty);
        object DataContext { get; set; }
    }
}
