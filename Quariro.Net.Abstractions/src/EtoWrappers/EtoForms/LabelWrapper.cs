/*
 * Wraps an Eto label, adding wrapping, alignment and font to the text and color it gets from
 * TextControlWrapper.
 */
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms;
public class LabelWrapper : TextControlWrapper, ILabel
{
    private readonly Eto.Forms.Label _instance;

    public LabelWrapper() : this(new Eto.Forms.Label()) { }

    public LabelWrapper(Eto.Forms.Label existing) : base(existing)
    {
        _instance = existing;
    }
    /// <summary>
    /// The three enum properties convert to and from Eto's enums by cast, which keeps the numeric
    /// value, not the member name.
    /// </summary>
    public WrapMode Wrap { get => (WrapMode)_instance.Wrap; set => _instance.Wrap = (Eto.Forms.WrapMode)value; }
    public VerticalAlignment VerticalAlignment { get => (VerticalAlignment)_instance.VerticalAlignment; set => _instance.VerticalAlignment = (Eto.Forms.VerticalAlignment)value; }
    /// <summary>
    /// Each read wraps the current Eto font in a new FontWrapper; a write needs value.Wrapped to
    /// hold an Eto Font.
    /// </summary>
    public IFont Font { get => new FontWrapper(_instance.Font); set => _instance.Font = (Eto.Drawing.Font)value.Wrapped; }

    public TextAlignment TextAlignment { get => (TextAlignment)_instance.TextAlignment; set => _instance.TextAlignment = (Eto.Forms.TextAlignment)value; }
}
