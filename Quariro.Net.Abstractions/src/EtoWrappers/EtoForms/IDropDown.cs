/*
 * Drop-down whose items and selected key are bound by expression to an enumerable and a string
 * property of the data context.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    public interface IDropDown : IControl
    {
        void BindDataStoreDataContext<TContext>(Expression<Func<TContext, IEnumerable<object>>> sourceProperty);
        void BindSelectedKeyBindingDataContext<TContext>(Expression<Func<TContext, string>> sourceProperty);
    }
}
