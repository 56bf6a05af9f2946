/*
 * Wraps an Eto link button and exposes its command, which can be set directly as an ICommand or
 * bound to a command property on the DataContext, as in ButtonWrapper.
 */
using System.Linq.Expressions;
using System.Windows.Input;
using Eto.Forms;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms;

public class LinkButtonWrapper : TextControlWrapper, ILinkButton
{
    private readonly Eto.Forms.LinkButton _instance;

    public LinkButtonWrapper() : this(new Eto.Forms.LinkButton()) { }
    public LinkButtonWrapper(Eto.Forms.LinkButton instance) : base(instance) { _instance = instance; }

    public ICommand? Command { get => _instance.Command; set => _instance.Command = value; }

    public void BindCommandDataContext<TContext>(Expression<Func<TContext, ICommand>> sourceProperty)
        => _instance.BindDataContext(c => c.Command, sourceProperty);
}
