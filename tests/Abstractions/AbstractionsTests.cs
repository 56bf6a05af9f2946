/*
 * Tests the wrappers over the host's static Instances. A handler on the wrapped CanvasCreated
 * event sees each canvas created while it is attached. The wrapped component server finds no
 * library for a type defined in this test assembly. Menu items built through the forms wrapper end
 * up as the real WinForms items in the editor's main menu.
 */
using System.Windows.Forms;
using Grasshopper;
using Quariro.Net.Abstractions;
using Quariro.Net.Abstractions.FormsWrappers;
using Quariro.Net.Abstractions.RhinoWrappers;
using Xunit;

namespace Quariro.Net.Tests.Abstractions;

/// <summary>
/// The wrappers the plug-in reaches the host through: the canvas-created event (how the plug-in adds
/// its menu) and the WinForms menu items it adds to the editor's main menu.
/// </summary>
public class AbstractionsTests
{
    [Fact]
    public void CanvasCreated_HandlerRunsWithTheWrappedCanvas_UntilRemoved()
    {
        IInstances instances = new GrasshopperWrapper().Instances;
        var seen = new List<IGH_Canvas>();
        CanvasCreatedEventHandler handler = canvas => seen.Add(canvas);

        instances.CanvasCreated += handler;
        var canvas = Instances.CreateEditor().Canvas;
        instances.CanvasCreated -= handler;
        Instances.CreateEditor();

        // Single proves that the handler ran for the first editor only, because the second editor
        // was created after the handler was removed.
        Assert.Same(canvas, Assert.Single(seen).Wrapped);
    }

    [Fact]
    public void ComponentServer_FindsNoLibraryForAnObjectNoLibrarySupplies()
    {
        var unlisted = new GH_DocumentObjectWrapper(new Unlisted());
        Assert.Null(new GrasshopperWrapper().Instances.ComponentServer.FindAssemblyByObject(unlisted));
    }

    /// <summary>
    /// Declared here, so it belongs to no library the component server lists.
    /// </summary>
    class Unlisted : Grasshopper.Kernel.Parameters.Param_Number { }

    [Fact]
    public void MenuItemWrappers_AddedThroughTheEditorWrapper_AreInTheRealMainMenuStrip()
    {
        Instances.CreateEditor();
        IForms forms = new FormsWrapper();
        var menu = forms.ToolStripMenuItem("Menu");
        var entry = forms.ToolStripMenuItem("Entry");
        menu.DropDownItems.Add(entry);
        menu.DropDownItems.Add(forms.ToolStripSeparator());

        var index = new GrasshopperWrapper().Instances.DocumentEditor.MainMenuStrip.Items.Add(menu);

        var added = Assert.IsType<ToolStripMenuItem>(Instances.DocumentEditor.MainMenuStrip.Items[index]);
        Assert.Same(menu.Wrapped, added);
        Assert.Equal("Menu", added.Text);
        Assert.Same(entry.Wrapped, added.DropDownItems[0]);
        Assert.IsType<ToolStripSeparator>(added.DropDownItems[1]);
        // Removes the menu again, since the editor's main menu outlives this test.
        Instances.DocumentEditor.MainMenuStrip.Items.Remove(added);
    }
}
