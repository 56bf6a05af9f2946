/*
 * Wraps Eto's DynamicLayout, which builds a grid through successive calls: Add and AddRow append
 * to the current table, while BeginVertical and BeginHorizontal open a nested table or row that
 * later calls fill until the matching End call. The row, table and control wrappers only hold what
 * those calls return.
 */
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms;

/// <summary>
/// Returned by AddRow, AddSeparateRow and BeginHorizontal; it holds the Eto row and offers nothing
/// more.
/// </summary>
public class DynamicRowWrapper : IDynamicRow
{
    private readonly Eto.Forms.DynamicRow _instance;

    public DynamicRowWrapper(Eto.Forms.DynamicRow instance)
    {
        _instance = instance;
    }

    #region IWrapped

    public object Wrapped => _instance;

    #endregion
}
public class DynamicTableWrapper : IDynamicTable
{
    private readonly Eto.Forms.DynamicTable _instance;

    public DynamicTableWrapper(Eto.Forms.DynamicTable instance)
    {
        _instance = instance;
    }

    #region IWrapped

    public object Wrapped => _instance;

    #endregion
}
public class DynamicControlWrapper : IDynamicControl
{
    private readonly Eto.Forms.DynamicControl _instance;

    public DynamicControlWrapper(Eto.Forms.DynamicControl instance)
    {
        _instance = instance;
    }

    #region IWrapped

    public object Wrapped => _instance;

    #endregion
}

public class DynamicLayoutWrapper : ControlWrapper, IDynamicLayout
{
    private readonly Eto.Forms.DynamicLayout _instance;

    public DynamicLayoutWrapper() : this(new Eto.Forms.DynamicLayout()) { }
    public DynamicLayoutWrapper(Eto.Forms.DynamicLayout instance)
        : base(instance)
    {
        _instance = instance;
    }

    /// <summary>
    /// An unset Eto value reads as a null wrapper; assigning null clears the Eto value, because
    /// value?.Wrapped gives null before the cast.
    /// </summary>
    public ISize? Spacing { get => _instance.Spacing.HasValue ? new SizeWrapper(_instance.Spacing.Value) : default; set => _instance.Spacing = (Eto.Drawing.Size?)value?.Wrapped; }
    public IPadding? Padding { get => _instance.Padding.HasValue ? new PaddingWrapper(_instance.Padding.Value) : default; set => _instance.Padding = (Eto.Drawing.Padding?)value?.Wrapped; }
    /// <summary>
    /// Reads give a plain ControlWrapper, not the specific wrapper type that was assigned.
    /// </summary>
    public IControl Content { get => new ControlWrapper(_instance.Content); set => _instance.Content = (Eto.Forms.Control)value.Wrapped; }
    public ISize? DefaultSpacing { get => _instance.DefaultSpacing.HasValue ? new SizeWrapper(_instance.DefaultSpacing.Value) : default; set => _instance.DefaultSpacing = (Eto.Drawing.Size?)value?.Wrapped; }

    public IDynamicControl Add(IControl control, bool? xscale = null, bool? yscale = null) =>
        new DynamicControlWrapper(_instance.Add((Eto.Forms.Control)control.Wrapped, xscale, yscale));

    /// <summary>
    /// Null entries stay null through d?.Wrapped and Cast, so the Eto array keeps its length and
    /// positions; a non-null entry whose Wrapped is not an Eto Control makes Cast throw
    /// InvalidCastException during ToArray.
    /// </summary>
    public IDynamicRow AddRow(params IControl[] controls)
        => new DynamicRowWrapper(_instance.AddRow(controls.Select(d => d?.Wrapped).Cast<Eto.Forms.Control>().ToArray()));

    public IDynamicRow AddSeparateRow(params IControl[] controls)
        => new DynamicRowWrapper(_instance.AddSeparateRow(controls.Select(d => d?.Wrapped).Cast<Eto.Forms.Control>().ToArray()));

    public IDynamicRow BeginHorizontal(bool? yscale = null) =>
        new DynamicRowWrapper(_instance.BeginHorizontal(yscale));

    public IDynamicTable BeginVertical(IPadding? padding = null, ISize? spacing = null, bool? xscale = null, bool? yscale = null) =>
        new DynamicTableWrapper(_instance.BeginVertical((Eto.Drawing.Padding?)padding?.Wrapped, (Eto.Drawing.Size?)spacing?.Wrapped, xscale, yscale));

    public void EndHorizontal() => _instance.EndHorizontal();

    public void EndVertical() => _instance.EndVertical();
}
