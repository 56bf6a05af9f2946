/*
 * Adds title, padding, content and auto-size for an Eto window on top of ControlWrapper;
 * DialogWrapper builds on this class.
 */
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms;

public class WindowWrapper : ControlWrapper, IWindow
{
    private readonly Eto.Forms.Window _instance;

    public WindowWrapper(Eto.Forms.Window instance)
        : base(instance)
    {
        _instance = instance;
    }
    public string Title { get => _instance.Title; set => _instance.Title = value; }
    public IPadding Padding { get => new PaddingWrapper(_instance.Padding); set => _instance.Padding = (Eto.Drawing.Padding)value.Wrapped; }
    /// <summary>
    /// Reads give a plain ControlWrapper, whatever wrapper was assigned; a write needs
    /// value.Wrapped to hold an Eto Control.
    /// </summary>
    public IControl Content { get => new ControlWrapper(_instance.Content); set => _instance.Content = (Eto.Forms.Control)value.Wrapped; }
    public bool AutoSize { get => _instance.AutoSize; set => _instance.AutoSize = value; }
}
