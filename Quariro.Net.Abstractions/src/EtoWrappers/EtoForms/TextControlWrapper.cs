/*
 * Base for Eto text controls: Text and TextColor read and write the held control, and
 * BindTextDataContext ties its TextBinding to a string property of the DataContext.
 */
using System.Linq.Expressions;
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms;
public class TextControlWrapper : ControlWrapper, ITextControl
{
    private readonly Eto.Forms.TextControl _instance;

    public TextControlWrapper(Eto.Forms.TextControl existing)
        : base(existing)
    {
        _instance = existing;
    }
    /// <summary>
    /// Each read wraps the color in a new ColorWrapper; a write casts value.Wrapped to an Eto
    /// Color.
    /// </summary>
    public IColor TextColor { get => new ColorWrapper(_instance.TextColor); set => _instance.TextColor = (Eto.Drawing.Color)value.Wrapped; }
    public string Text { get => _instance.Text; set => _instance.Text = value; }
    public void BindTextDataContext<TContext>(Expression<Func<TContext, string>> sourceProperty)
        => _instance.TextBinding.BindDataContext(sourceProperty);
}
