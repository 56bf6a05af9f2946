/*
 * Tests the Equals test component and the DocumentTest runner. The Expect helper builds an Equals
 * with typed inputs. When asked, it also grows the optional Not and Epsilon inputs through the
 * variable-parameter interface, as the canvas does. The tests then solve documents of such
 * components and check pass or fail through runtime errors. They also check the input list after a
 * save and open, the green drawn for a pass, and the result tree DocumentTest builds, where each
 * Equals fed by a Hops component is grouped under it.
 */
using System.Drawing;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Quariro.Net.GH.Test;
using Quariro.Net.GH.Test.Grasshopper;
using Rhino.Geometry;
using Xunit;

namespace Quariro.Net.Tests.Jobs;

/// <summary>Equals (its results, its saved description, its test colour) and Quariro.Net.GH.Test's DocumentTest running a document's Equals.</summary>
public class LocalTestTests
{
    /// <summary>An Equals with its inputs typed in; Not and Epsilon are added the way the user adds them (variable parameters).</summary>
    static IGH_Component Expect(string it, object actual, object expected, bool? not = null, double? epsilon = null)
    {
        var equals = PluginHost.Create("Equals").Set("It", it).Set("Expected", expected);
        // Left unset when null, so a caller can wire Actual instead, as the Hops test does.
        if (actual != null) equals.Set("Actual", actual);
        // Not is handled before Epsilon, so when both are given they are appended in that order;
        // each goes at the end, since index is the current input count.
        foreach (var (name, value) in new[] { ("Not", (object)not), ("Epsilon", epsilon) }.Where(o => o.Item2 != null))
        {
            var variable = (IGH_VariableParameterComponent)equals;
            var index = equals.Params.Input.Count;
            Assert.True(variable.CanInsertParameter(GH_ParameterSide.Input, index));
            equals.Params.RegisterInputParam(variable.CreateParameter(GH_ParameterSide.Input, index), index);
            // Maintenance runs before Set, which looks the new input up by name or nickname.
            variable.VariableParameterMaintenance();
            equals.Set(name, value);
        }
        return equals;
    }

    [Fact]
    public void Equals_PassesAndFailsAsItsInputsSay_WithNotAndEpsilon()
    {
        var same = Expect("two is two", 2.0, 2.0);
        var differ = Expect("names the beam", "column", "beam");
        var notSame = Expect("two is not two", 2.0, 2.0, not: true);
        var notDiffer = Expect("beam is no column", "beam", "column", not: true);
        // 1 and 1.0005 differ by 0.0005, inside the epsilon of 0.001, so this passes; the same
        // pair without Epsilon fails, so the default tolerance is smaller than 0.0005.
        var near = Expect("is near enough", new Point3d(1, 0, 0), new Point3d(1.0005, 0, 0), not: false, epsilon: 1e-3);
        var far = Expect("is as near as the default", new Point3d(1, 0, 0), new Point3d(1.0005, 0, 0));
        PluginHost.Solve(same, differ, notSame, notDiffer, near, far);

        Assert.Empty(same.Errors().Concat(notDiffer.Errors()).Concat(near.Errors()));
        // A failure reads "Expected <actual> to equal <expected>".
        Assert.StartsWith("Expected column to equal beam", Assert.Single(differ.Errors()));
        Assert.Contains("not to equal", Assert.Single(notSame.Errors()));
        Assert.Contains("to equal", Assert.Single(far.Errors()));
    }

    [Fact]
    public void Equals_KeepsItsTestDescriptionThroughSaveAndOpen()
    {
        // Not is added as false so the saved component has a variable input to restore on open.
        var doc = PluginHost.SaveAndOpen(PluginHost.Solve(Expect("reads the name", "beam", "beam", not: false)));

        var opened = Assert.IsAssignableFrom<IGH_Component>(Assert.Single(doc.Objects));
        Assert.Equal("reads the name", Assert.IsAssignableFrom<IDiscoverable>(opened).TestDescription);
        Assert.Equal(new[] { "It", "Actual", "Expected", "Not" }, opened.Params.Input.Select(p => p.Name));
    }

    [Fact]
    public void Equals_AttributesDrawAPassInTheTestColour()
    {
        var pass = Expect("passes", 1.0, 1.0);
        var fail = Expect("fails", 1.0, 2.0);
        var doc = PluginHost.Solve(pass, fail);
        using var bitmap = new Bitmap(800, 200);
        using (var graphics = Graphics.FromImage(bitmap)) new GH_Canvas { Document = doc }.Render(graphics);

        int Green(IGH_DocumentObject obj)
        {
            var box = Rectangle.Round(obj.Attributes.Bounds);
            return Enumerable.Range(box.Left, box.Width).SelectMany(x => Enumerable.Range(box.Top, box.Height).Select(y => bitmap.GetPixel(x, y)))
                .Count(c => c.ToArgb() == Color.LawnGreen.ToArgb());
        }
        // A passing Equals shows LawnGreen; a failing one shows none at all.
        Assert.True(Green(pass) > 50);
        Assert.Equal(0, Green(fail));
    }

    [Fact]
    public void DocumentTest_ReportsEachEquals_GroupingThoseDownstreamOfHops()
    {
        var hops = PluginHost.Create("Hops").Set("Data", "beam");
        var named = Expect("names the beam", null, "beam").Wire("Actual", hops);
        var misnamed = Expect("names a column", null, "column").Wire("Actual", hops);
        var alone = Expect("two is two", 2.0, 2.0);
        // Hops feeds two of the checks; the third stands alone.
        var result = new DocumentTest(PluginHost.Place(hops, named, misnamed, alone)).Run();

        Assert.Equal(TestStatus.Failed, result.Status);
        var children = result.Children.ToList();
        // One failing check under Hops fails that group and the whole run, while the standalone
        // check stays a separate passing child.
        Assert.Equal(new[] { ("Hops", TestStatus.Failed), ("two is two", TestStatus.Passed) }, children.Select(c => (c.Test.Name, c.Status)));
        var grouped = children[0].Children.ToList();
        Assert.Equal(new[] { ("names the beam", TestStatus.Passed), ("names a column", TestStatus.Failed) }, grouped.Select(c => (c.Test.Name, c.Status)));
        Assert.StartsWith("Expected beam to equal column", grouped[1].Message);
    }
}
