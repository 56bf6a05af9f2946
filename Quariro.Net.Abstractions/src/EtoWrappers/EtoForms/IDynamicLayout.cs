/*
 * Builds a panel's layout row by row. Add and AddRow place controls, and BeginHorizontal and
 * BeginVertical open nested groups that the matching EndHorizontal and EndVertical calls close.
 * The returned row, table and control handles wrap the layout pieces.
 */
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    /// <summary>
    /// The row, table and control pieces of a dynamic layout, held and passed as they are.
    /// </summary>
    public interface IDynamicRow : IWrapped
    {
    }

    public interface IDynamicTable : IWrapped
    {
    }

    public interface IDynamicControl : IWrapped
    {
    }

    public interface IDynamicLayout : IPanel
    {

        ISize Spacing { get; set; }

        ISize DefaultSpacing { get; set; }

        IDynamicRow AddRow(params IControl[] controls);

        IDynamicRow AddSeparateRow(params IControl[] controls);

        /// <summary>
        /// A null xscale or yscale leaves scaling unspecified instead of forcing true or false.
        /// </summary>
        IDynamicControl Add(IControl control, bool? xscale = null, bool? yscale = null);

        IDynamicRow BeginHorizontal(bool? yscale = null);

        IDynamicTable BeginVertical(
            IPadding padding = null,
            ISize spacing = null,
            bool? xscale = null,
            bool? yscale = null);

        void EndHorizontal();

        void EndVertical();
    }
}
