/*
 * Wraps an Eto drop-down and binds both its item source and its selected key to DataContext
 * properties of type TContext.
 */
using System.Linq.Expressions;
using Eto.Forms;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms;
public class DropDownWrapper : ControlWrapper, IDropDown
{
    private readonly Eto.Forms.DropDown _instance;

    public DropDownWrapper() : this(new Eto.Forms.DropDown()) { }

    public DropDownWrapper(Eto.Forms.DropDown instance)
        : base(instance)
    {
        _instance = instance;
    }

    public void BindDataStoreDataContext<TContext>(Expression<Func<TContext, IEnumerable<object>>> sourceProperty)
        => _instance.BindDataContext(c => c.DataStore, sourceProperty);

    /// <summary>
    /// The key is bound through Eto's SelectedKeyBinding object rather than a property lambda; the
    /// string is the selected item's key.
    /// </summary>
    public void BindSelectedKeyBindingDataContext<TContext>(Expression<Func<TContext, string>> sourceProperty)
        => _instance.SelectedKeyBinding.BindDataContext(sourceProperty);
}
