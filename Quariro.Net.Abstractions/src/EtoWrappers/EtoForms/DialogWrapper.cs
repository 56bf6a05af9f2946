/*
 * Generic dialog wrapper whose T is the result type: it keeps its own typed reference to the Eto
 * dialog beside the window reference in WindowWrapper, forwards the result, buttons and icon, and
 * shows the dialog modally, either blocking or as a Task.
 */
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms;
public class DialogWrapper<T> : WindowWrapper, IDialog<T>
{
    private readonly Eto.Forms.Dialog<T> _instance;

    public DialogWrapper() : this(new Eto.Forms.Dialog<T>()) { }
    public DialogWrapper(Eto.Forms.Dialog<T> instance) : base(instance) { _instance = instance; }

    /// <summary>
    /// These getters build a new ButtonWrapper on every read, so two reads give distinct wrappers
    /// around the same Eto button.
    /// </summary>
    public IButton DefaultButton { get => new ButtonWrapper(_instance.DefaultButton); set => _instance.DefaultButton = (Eto.Forms.Button)value.Wrapped; }
    public IButton AbortButton { get => new ButtonWrapper(_instance.AbortButton); set => _instance.AbortButton = (Eto.Forms.Button)value.Wrapped; }
    public IIcon Icon { get => new IconWrapper(_instance.Icon); set => _instance.Icon = (Eto.Drawing.Icon)value.Wrapped; }
    public T Result { get => _instance.Result; set => _instance.Result = value; }

    public void Close(T result) => _instance.Close(result);
    public T ShowModal() => _instance.ShowModal();
    /// <summary>
    /// The owner overloads cast owner.Wrapped to an Eto Control, so any wrapped control, not only a
    /// window, can own the dialog.
    /// </summary>
    public T ShowModal(IControl owner) => _instance.ShowModal((Eto.Forms.Control)owner.Wrapped);
    public Task<T> ShowModalAsync() => _instance.ShowModalAsync();
    public Task<T> ShowModalAsync(IControl owner) => _instance.ShowModalAsync((Eto.Forms.Control)owner.Wrapped);
}
