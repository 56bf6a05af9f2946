/*
 * Base wrapper for Eto controls: each property reads and writes the held control directly, and the
 * Bind methods tie Enabled or Visible to a property, picked by expression, of the control's
 * DataContext of type TContext.
 */
using System.Linq.Expressions;
using Eto.Forms;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms;
public class ControlWrapper : IControl
{
    private readonly Eto.Forms.Control _instance;

    public ControlWrapper(Eto.Forms.Control existing)
    {
        _instance = existing;
    }

    #region IWrapped
    public object Wrapped => _instance;
    #endregion

    /// <summary>
    /// Each read wraps the current Eto size in a new SizeWrapper; a write casts value.Wrapped, so
    /// it must hold an Eto Size.
    /// </summary>
    public EtoDrawing.ISize Size { get => new EtoDrawing.SizeWrapper(_instance.Size); set => _instance.Size = (Eto.Drawing.Size)value.Wrapped; }
    public bool Visible { get => _instance.Visible; set => _instance.Visible = value; }
    public bool Enabled { get => _instance.Enabled; set => _instance.Enabled = value; }
    public int Height { get => _instance.Height; set => _instance.Height = value; }
    public int Width { get => _instance.Width; set => _instance.Width = value; }
    public object? DataContext { get => _instance.DataContext; set => _instance.DataContext = value; }

    public void BindEnabledDataContext<TContext>(Expression<Func<TContext, bool>> sourceProperty)
        => _instance.BindDataContext(c => c.Enabled, sourceProperty);

    public void BindVisibleDataContext<TContext>(Expression<Func<TContext, bool>> sourceProperty)
        => _instance.BindDataContext(c => c.Visible, sourceProperty);
}
