/*
 * Checks the placeable Input, Data Output and Text Output parameters: two numbers flow from a
 * Number parameter through Input to both outputs, which keep or convert them and report their type
 * hints. A second test renders the canvas into a bitmap and counts pixels of the Input's colour
 * inside its bounds.
 */
using System.Drawing;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Plugin.Params;
using Quariro.Net.Model.Services;
using Xunit;

namespace Quariro.Net.Tests.Jobs;

/// <summary>The parameters a user places: Input, Data Output and Text Output.</summary>
public class LocalParamsTests
{
    [Fact]
    public void InputAndOutputs_PassTheirDataOn_AndTheOutputsReportTheirTypeHint()
    {
        var number = PluginHost.Create<IGH_Param>("Number").Set("Number", 2.5, 4.0);
        var input = PluginHost.Create<IGH_Param>("Input").Wire("Input", number);
        var data = PluginHost.Create<IGH_Param>("Data Output").Wire("Data Output", input);
        var text = PluginHost.Create<IGH_Param>("Text Output").Wire("Text Output", input);
        PluginHost.Solve(number, input, data, text);

        Assert.IsAssignableFrom<IQuariroInput>(input);
        Assert.Equal(new[] { 2.5, 4.0 }, data.Items().Select(g => Assert.IsType<GH_Number>(g).Value));
        // Text Output turns each number into its string, with 4.0 printing as "4".
        Assert.Equal(new[] { "2.5", "4" }, text.Items().Select(g => Assert.IsType<GH_String>(g).Value));
        Assert.Equal(TypeHint.Data, Assert.IsAssignableFrom<IQuariroOutput>(data).TypeHint);
        Assert.Equal(TypeHint.Text, Assert.IsAssignableFrom<IQuariroOutput>(text).TypeHint);
    }

    [Fact]
    public void Input_IsDrawnInItsOwnColour()
    {
        var input = PluginHost.Create<IGH_Param>("Input");
        var doc = PluginHost.Place(input);
        using var bitmap = new Bitmap(200, 100);
        using (var graphics = Graphics.FromImage(bitmap)) new GH_Canvas { Document = doc }.Render(graphics);

        var box = Rectangle.Round(input.Attributes.Bounds);
        // Exact ARGB of the Input's fill; more than 50 matching pixels inside its box count as
        // drawn in that colour.
        var colour = Color.FromArgb(214, 0, 71).ToArgb();
        Assert.True(Enumerable.Range(box.Left, box.Width).SelectMany(x => Enumerable.Range(box.Top, box.Height).Select(y => bitmap.GetPixel(x, y)))
            .Count(c => c.ToArgb() == colour) > 50);
    }
}
