using System.Windows.Forms;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.Kernel;
using Quariro.Net.GH.Convert;
using Quariro.Net.GH.Inside;
using Quariro.Net.GH.Quariro;
using Quariro.Net.GH.Quariro.Components.Services;
using Quariro.Net.GH.Quariro.Controls;
using Quariro.Net.GH.Quariro.Services;
using Quariro.Net.Model;
using Quariro.Net.SocketClient;
using Xunit;

namespace Quariro.Net.Tests.Plugin;

/// <summary>
/// Grasshopper's part on the host stand-in: the plug-in loads on Rhino 7 and 8 only, builds the
/// services its components and menu take from DI, and adds the Caltalor menu when a canvas is created.
/// </summary>
public class PluginLoadTests
{
    [Theory]
    [InlineData(8, GH_LoadingInstruction.Proceed)]
    [InlineData(7, GH_LoadingInstruction.Proceed)]
    [InlineData(6, GH_LoadingInstruction.Abort)]
    public void PriorityLoad_ProceedsOnRhino7And8Only(int major, GH_LoadingInstruction expected)
    {
        Rhino.RhinoApp.Version = new Version(major, 0);
        try
        {
            Assert.Equal(expected, new PluginPriority().PriorityLoad());
        }
        finally
        {
            Rhino.RhinoApp.Version = new Version(8, 0);
        }
    }

    [Fact]
    public void Load_BuildsTheServices_AndEachNewCanvasGetsTheCaltalorMenu()
    {
        // The host loads the plug-in (PriorityLoad, then every component and parameter is made once).
        Assert.True(Instances.ComponentServer.LoadAssembly(typeof(PluginPriority).Assembly));
        var offered = Instances.ComponentServer.ObjectIds.Select(id => Instances.ComponentServer.CreateObject(id).GetType()).ToList();
        Assert.Contains(typeof(DigitalServiceComponent), offered);
        Assert.Contains(typeof(EgressServiceComponent), offered);

        Assert.NotNull(DI.Inject<IProfileDialog>());
        Assert.NotNull(DI.Inject<IDigitalServicesHandler>());
        Assert.NotNull(DI.Inject<ICaltalorClientService>());
        Assert.NotNull(DI.Inject<ICaltalorAsyncClientService>());
        Assert.NotNull(DI.Inject<IGrasshopperStructureConverter>());
        Assert.NotNull(DI.Inject<ICaltalorFileSystem>());
        // The async client service picks its socket client by the profile's environment name.
        var sockets = DI.Inject<ISocketClientSelector>();
        Assert.NotNull(sockets.Get(AuthEnvironment.Production.ToString()));
        Assert.NotNull(sockets.Get(AuthEnvironment.Staging.ToString()));

        // A new editor's canvas raises CanvasCreated; what it adds stands after the editor's own menus.
        var before = new GH_DocumentEditor().MainMenuStrip.Items.Count;
        var added = Instances.CreateEditor().MainMenuStrip.Items.Cast<ToolStripItem>().Skip(before).ToList();
        Assert.NotEmpty(added);
        Assert.All(added, item =>
        {
            var menu = Assert.IsType<ToolStripMenuItem>(item);
            Assert.Equal("Caltalor", menu.Text);
            var entries = menu.DropDownItems.Cast<ToolStripItem>().ToList();
            Assert.Equal(new[] { "Profile", "Documentation", "Special folders", "-", "About" }, entries.Select(e => e is ToolStripSeparator ? "-" : e.Text));
            var folders = Assert.IsType<ToolStripMenuItem>(entries[2]);
            Assert.Equal(new[] { "Assets folder", "Logging folder" }, folders.DropDownItems.Cast<ToolStripItem>().Select(e => e.Text));
            Assert.NotNull(folders.Image);
            Assert.NotNull(entries[4].Image);
        });
    }
}
