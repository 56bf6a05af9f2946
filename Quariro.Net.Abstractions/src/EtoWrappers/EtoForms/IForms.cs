/*
 * Factory that creates the wrapped Eto controls, layout and dialogs and exposes the application
 * object. Label(text) sets the text at creation, and Dialog<T> fixes the dialog's result type.
 */
using System.Reflection;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    public interface IForms
    {
        IDialog<T> Dialog<T>();
        IButton Button();
        IDynamicLayout DynamicLayout();
        ISpinner Spinner();
        ILabel Label();
        ILabel Label(string text);
        ITextBox TextBox();
        IDropDown DropDown();
        ILinkButton LinkButton();
        IApplicationClass Application { get; }
        IAboutDialog AboutDialog(Assembly assembly);
    }
}
