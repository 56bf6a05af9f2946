using System.Windows.Forms;
using Eto.Forms;
using Eto.Headless;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Xunit;
using Label = Eto.Forms.Label;
using TextBox = Eto.Forms.TextBox;
using Button = Eto.Forms.Button;

namespace Quariro.Net.Tests.Jobs;

/// <summary>
/// Digital Service against the service stand-in: its "Update" menu item opens the search dialog (played through the
/// headless Eto hook), REST loads the service's latest model version as parameters, socket.io computes.
/// </summary>
public class ServiceDigitalTests
{
    /// <summary>
    /// Right-click, "Update", type the name and press Accept; the dialog's message when it stays open (then Cancel).
    /// Once the dialog has closed, the plug-in's continuation loads the service and solves the component again (off this
    /// thread here, where the host runs it on its own): the component is expired first, so that solution tells when it is done.
    /// </summary>
    static string Update(IGH_Component component, string name)
    {
        component.ExpireSolution(false);
        var menu = new ContextMenuStrip();
        component.AppendMenuItems(menu);
        var update = menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Update");
        Assert.True(update.Enabled);
        string message = null;
        User.InDialog(() => update.PerformClick(), dialog =>
        {
            Assert.Equal("Search digital service", ((Dialog)dialog).Title);
            var closed = false;
            ((Dialog)dialog).Closed += (s, e) => closed = true;
            dialog.Find<TextBox>().Text = name;
            HeadlessPlatform.Click(dialog.Find<Button>(b => b.Text == "Accept"));
            var warning = dialog.Find<Label>(l => l.TextColor == Eto.Drawing.Colors.Red);
            User.Sees(() => closed || !string.IsNullOrEmpty(warning.Text), "the dialog closed or a message");
            message = string.IsNullOrEmpty(warning.Text) ? null : warning.Text;
            if (!closed) HeadlessPlatform.Click(dialog.Find<Button>(b => b.Text == "Cancel"));
        });
        if (message == null) User.Sees(() => component.Phase == GH_SolutionPhase.Computed, "the service loaded and solved");
        return message;
    }

    static void Solve(IGH_Component component)
    {
        component.ExpireSolution(true);
        User.Sees(() => component.Phase == GH_SolutionPhase.Computed, "the reply");
    }

    [Fact]
    public void DigitalService_LoadsTheLatestVersion_ComputesOverSocket_AndKeepsItThroughSaveAndOpen()
    {
        using var profile = new ServiceProfile();
        var service = PluginHost.Create("Digital Service");
        var doc = PluginHost.Solve(service);
        Assert.Equal("Not loaded", service.Message);

        Assert.Null(Update(service, "echo"));
        // echo's version 2 (model version 42): inputs x, y; outputs x-copy, y-copy (its disabled output left out).
        Assert.Equal(new[] { "x", "y" }, service.Params.Input.Select(p => p.Name));
        Assert.Equal(new[] { "x-copy", "y-copy" }, service.Params.Output.Select(p => p.Name));
        service.Set("x", 2.5, 4.0).Set("y", "beam");
        Solve(service);
        Assert.Empty(service.Errors());
        Assert.Equal("Loaded", service.Message);
        Assert.Equal(new[] { 2.5, 4.0 }, service.Items("x-copy").Select(i => ((GH_Number)i).Value));
        Assert.Equal("beam", ((GH_String)service.Item("y-copy")).Value);

        var reopened = PluginHost.SaveAndOpen(doc);
        var opened = Assert.IsAssignableFrom<IGH_Component>(Assert.Single(reopened.Objects));
        reopened.NewSolution(false);
        User.Sees(() => opened.Phase == GH_SolutionPhase.Computed, "the reply");
        Assert.Equal("Loaded", opened.Message);
        Assert.Equal(new[] { 2.5, 4.0 }, opened.Items("x-copy").Select(i => ((GH_Number)i).Value));
    }

    [Fact]
    public void DigitalService_AnUnknownNameIsReportedInTheDialog()
    {
        using var profile = new ServiceProfile();
        var service = PluginHost.Create("Digital Service");
        PluginHost.Solve(service);

        Assert.Equal("Unable to find service 'no-such-service', or you do not have permission", Update(service, "no-such-service"));
        Assert.Empty(service.Params.Input);
        Assert.Equal("Not loaded", service.Message);
    }

    [Fact]
    public void DigitalService_AServerErrorReplyIsShownOnTheComponent()
    {
        using var profile = new ServiceProfile();
        var service = PluginHost.Create("Digital Service");
        PluginHost.Solve(service);

        Assert.Null(Update(service, "broken"));
        service.Set("x", 1.0);
        Solve(service);
        Assert.Equal(new[] { "Model version 43 cannot be loaded (status Error)", "The model file could not be read" }, service.Errors());
    }
}
