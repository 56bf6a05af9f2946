/*
 * Defines a Grasshopper parameter base class that carries a type hint (a member of enum T) and an
 * input access mode, and a floating attributes class that draws it as a coloured capsule.
 * Right-click menu entries change both settings. Write stores them as names in a
 * "CaltalorParamSettings" chunk, and Read restores them before the base parameter data is read.
 * CreateAttributes passes the subclass's Background colour to the attributes. At render time the
 * attributes swap that colour into the shared GH_Skin palettes.
 */
using GH_IO.Serialization;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Plugin;
using Quariro.Net.GH.Plugin.Params;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quariro.Net.GH.Quariro;
/// <summary>
/// Because this is a value type and _settings below is a field rather than a property, assignments
/// such as _settings.Type = x change the stored copy in place.
/// </summary>
public struct IOSettings<T> where T : Enum
{
    public string Version { get; set; }
    public T Type { get; set; }
    public InputAccessType Access { get; set; }
}

/// <summary>
/// T's named values become the type-hint menu entries, and each subclass supplies the capsule fill
/// through Background.
/// </summary>
public abstract class CaltalorIOParam<T> : CaltalorParam<IGH_Goo>, IQuariroParam where T : Enum
{
    protected IOSettings<T> _settings;
    protected abstract Color Background { get; }

    public CaltalorIOParam(string name, string description) : base(name, description) => 
        _settings = new IOSettings<T> { Version = PluginInfo.PluginVersion, Type = default, Access = InputAccessType.SingleValue };
    public override GH_Exposure Exposure => GH_Exposure.primary;
    protected override IGH_Goo InstantiateT() => null;

    public override void AppendAdditionalMenuItems(ToolStripDropDown menu)
    {
        base.AppendAdditionalMenuItems(menu);

        GH_DocumentObject.Menu_AppendSeparator(menu);
        var subMenu = GH_DocumentObject.Menu_AppendItem(menu, "Type Hint");
        foreach (T value in Enum.GetValues(typeof(T)))
            GH_DocumentObject.Menu_AppendItem(subMenu.DropDown, value.ToString(), OnTypeSelected, Icon, true, _settings.Type.ToString() == value.ToString());

        var accessMenu = GH_DocumentObject.Menu_AppendItem(menu, "Access Type");
        foreach (InputAccessType accessType in Enum.GetValues(typeof(InputAccessType)))
            GH_DocumentObject.Menu_AppendItem(accessMenu.DropDown, accessType.ToString(), OnAccessSelected, Icon, true, _settings.Access == accessType);
    }

    public override bool Read(GH_IReader reader)
    {
        // Files saved without this chunk keep the constructor defaults. A stored name that matches
        // no current member makes Enum.Parse throw before base.Read runs.
        var settingsChunk = reader.FindChunk("CaltalorParamSettings");
        if (settingsChunk != null)
        {
            _settings.Type = (T)Enum.Parse(typeof(T), settingsChunk.GetString("Type"));
            _settings.Access = (InputAccessType)Enum.Parse(typeof(InputAccessType), settingsChunk.GetString("Access"));
        }
        return base.Read(reader);
    }

    public override bool Write(GH_IWriter writer)
    {
        // Only Type and Access are written, and they are written as names rather than numbers.
        // Reordering enum members leaves saved files readable, but renaming a member breaks Read.
        var settingsChunk = writer.CreateChunk("CaltalorParamSettings");
        settingsChunk.SetString("Type", _settings.Type.ToString());
        settingsChunk.SetString("Access", _settings.Access.ToString());
        return base.Write(writer);
    }

    private void OnTypeSelected(object sender, EventArgs e)
    {
        if (sender is ToolStripMenuItem menuItem) _settings.Type = (T)Enum.Parse(typeof(T), menuItem.Text);
    }

    private void OnAccessSelected(object sender, EventArgs e)
    {
        if (sender is ToolStripMenuItem menuItem) _settings.Access = (InputAccessType)Enum.Parse(typeof(InputAccessType), menuItem.Text);
    }

    /// <summary>
    /// Background is read once here, so the attributes keep the colour returned when they were
    /// created.
    /// </summary>
    public override void CreateAttributes() => m_attributes = new CaltalorIOParamAttributes(this, Background);
}

public class CaltalorIOParamAttributes : GH_FloatingParamAttributes
{
    private readonly Color m_background;

    public CaltalorIOParamAttributes(IGH_Param param, Color background) : base(param) { m_background = background; }

    protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
    {
        GH_PaletteStyle palette_error_selected = null;
        GH_PaletteStyle palette_error_standard = null;
        GH_PaletteStyle palette_hidden_selected = null;
        GH_PaletteStyle palette_hidden_standard = null;
        GH_PaletteStyle palette_locked_selected = null;
        GH_PaletteStyle palette_locked_standard = null;
        GH_PaletteStyle palette_normal_selected = null;
        GH_PaletteStyle palette_normal_standard = null;
        GH_PaletteStyle palette_trans_selected = null;
        GH_PaletteStyle palette_trans_standard = null;
        GH_PaletteStyle palette_warning_selected = null;
        GH_PaletteStyle palette_warning_standard = null;

        // GH_Skin palettes are shared static state for the whole canvas. They are swapped only for
        // the Objects channel, where the capsule is drawn, and put back right after base.Render,
        // so other objects keep the normal skin.
        if (channel == GH_CanvasChannel.Objects)
        {
            palette_error_selected = GH_Skin.palette_error_selected;
            palette_error_standard = GH_Skin.palette_error_standard;
            palette_hidden_selected = GH_Skin.palette_hidden_selected;
            palette_hidden_standard = GH_Skin.palette_hidden_standard;
            palette_locked_selected = GH_Skin.palette_locked_selected;
            palette_locked_standard = GH_Skin.palette_locked_standard;
            palette_normal_selected = GH_Skin.palette_normal_selected;
            palette_normal_standard = GH_Skin.palette_normal_standard;
            palette_trans_selected = GH_Skin.palette_trans_selected;
            palette_trans_standard = GH_Skin.palette_trans_standard;
            palette_warning_selected = GH_Skin.palette_warning_selected;
            palette_warning_standard = GH_Skin.palette_warning_standard;

            // The edge colour is taken from the saved normal palette, so the outline still follows
            // the current skin while the fill and text change.
            var edgeColor = palette_normal_standard.Edge;
            var textColor = Color.WhiteSmoke;
            // Only the unselected hidden, normal and trans palettes are replaced, so selected,
            // error, warning and locked states keep the skin's look. All twelve palettes are still
            // saved above and restored below.
            GH_Skin.palette_hidden_standard = new GH_PaletteStyle(m_background, edgeColor, textColor);
            GH_Skin.palette_normal_standard = new GH_PaletteStyle(m_background, edgeColor, textColor);
            GH_Skin.palette_trans_standard = new GH_PaletteStyle(m_background, edgeColor, textColor);
        }

        base.Render(canvas, graphics, channel);

        if (channel == GH_CanvasChannel.Objects)
        {
            GH_Skin.palette_error_selected = palette_error_selected;
            GH_Skin.palette_error_standard = palette_error_standard;
            GH_Skin.palette_hidden_selected = palette_hidden_selected;
            GH_Skin.palette_hidden_standard = palette_hidden_standard;
            GH_Skin.palette_locked_selected = palette_locked_selected;
            GH_Skin.palette_locked_standard = palette_locked_standard;
            GH_Skin.palette_normal_selected = palette_normal_selected;
            GH_Skin.palette_normal_standard = palette_normal_standard;
            GH_Skin.palette_trans_selected = palette_trans_selected;
            GH_Skin.palette_trans_standard = palette_trans_standard;
            GH_Skin.palette_warning_selected = palette_warning_selected;
            GH_Skin.palette_warning_standard = palette_warning_standard;
        }
    }
}
