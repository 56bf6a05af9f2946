/*
 * Wraps an Eto about dialog that is built from an assembly, built empty, or passed in, and
 * forwards each text, list, link and logo property to it before showing it modally over a window
 * or over any control.
 */
using System.Reflection;
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms;

public class AboutDialogWrapper : IAboutDialog
{
    private readonly Eto.Forms.AboutDialog _instance;

    public AboutDialogWrapper(Assembly assembly) : this(new Eto.Forms.AboutDialog(assembly)) { }
    public AboutDialogWrapper() : this(new Eto.Forms.AboutDialog()) { }

    public AboutDialogWrapper(Eto.Forms.AboutDialog existing)
    {
        _instance = existing;
    }

    #region IWrapped Impl
    public object Wrapped => _instance;
    #endregion

    public string Copyright { get => _instance.Copyright; set => _instance.Copyright = value; }
    public string[] Designers { get => _instance.Designers; set => _instance.Designers = value; }
    public string[] Developers { get => _instance.Developers; set => _instance.Developers = value; }
    public string[] Documenters { get => _instance.Documenters; set => _instance.Documenters = value; }
    public string License { get => _instance.License; set => _instance.License = value; }
    /// <summary>
    /// Each read wraps the Eto logo in a new ImageWrapper; a write casts value.Wrapped to an Eto
    /// Image, so the value must come from an Eto image wrapper.
    /// </summary>
    public IImage Logo { get => new ImageWrapper(_instance.Logo); set => _instance.Logo = (Eto.Drawing.Image)value.Wrapped; }
    public string ProgramDescription { get => _instance.ProgramDescription; set => _instance.ProgramDescription = value; }
    public string ProgramName { get => _instance.ProgramName; set => _instance.ProgramName = value; }
    public string Title { get => _instance.Title; set => _instance.Title = value; }
    public string Version { get => _instance.Version; set => _instance.Version = value; }
    public Uri Website { get => _instance.Website; set => _instance.Website = value; }
    public string WebsiteLabel { get => _instance.WebsiteLabel; set => _instance.WebsiteLabel = value; }

    public DialogResult ShowModal(IWindow parent)
    {
        // Eto's result is cast to this library's DialogResult by its numeric value; parent.Wrapped
        // must hold an Eto Window here, while the overload below accepts any Eto Control.
        return (DialogResult)_instance.ShowDialog((Eto.Forms.Window)parent.Wrapped);
    }

    public DialogResult ShowModal(IControl parent)
    {
        return (DialogResult)_instance.ShowDialog((Eto.Forms.Control)parent.Wrapped);
    }
}
