/*
 * Factory for form wrappers: each method builds a new Eto control or dialog and wraps it.
 * Application is created once per FormsWrapper, and each read of its Instance wraps whatever Eto's
 * static Application.Instance currently holds.
 */
namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms;

public class ApplicationClassWrapper : IApplicationClass
{
    public IApplication Instance => new ApplicationWrapper(Eto.Forms.Application.Instance);
}

public class FormsWrapper : IForms
{
    public IDialog<T> Dialog<T>() => new DialogWrapper<T>();

    public IButton Button() => new ButtonWrapper();

    public IDynamicLayout DynamicLayout() => new DynamicLayoutWrapper();

    public ISpinner Spinner() => new SpinnerWrapper();

    public ILabel Label() => new LabelWrapper();

    public ITextBox TextBox() => new TextBoxWrapper();

    public IDropDown DropDown() => new DropDownWrapper();

    public ILinkButton LinkButton() => new LinkButtonWrapper(new Eto.Forms.LinkButton());

    public ILabel Label(string text) => new LabelWrapper(new Eto.Forms.Label() { Text = text });

    public IAboutDialog AboutDialog(System.Reflection.Assembly assembly) => new AboutDialogWrapper(assembly);

    public IApplicationClass Application { get; } = new ApplicationClassWrapper();
}
