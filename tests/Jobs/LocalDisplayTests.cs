using System.Drawing;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Types;
using Quariro.Net.GH.Types.Augment;
using Quariro.Net.Model.Geometry;
using Rhino.Geometry;
using Xunit;

namespace Quariro.Net.Tests.Jobs;

/// <summary>The Display components, each placed in a document with its inputs typed in, solved and read.</summary>
public class LocalDisplayTests
{
    /// <summary>
    /// A 3-4-5 line from the origin, so its length is exactly 5 and its direction is (0.6, 0.8, 0).
    /// </summary>
    static readonly Line Line = new(new Point3d(0, 0, 0), new Point3d(3, 4, 0));

    [Fact]
    public void Arrow_MakesAnArrowFromLineTextAndSize()
    {
        var arrow = PluginHost.Create("Arrow").Set("Line", Line).Set("Text", "load").Set("Size", 2.0);
        PluginHost.Solve(arrow);
        var value = Assert.IsType<ArrowGoo>(arrow.Item()).Value;
        Assert.Equal((Line, "load", 2.0), (value.Line, value.Text, value.Size));

        // In the viewport: the text, the head (a cone at the end, as high as the size) and the line.
        var drawn = arrow.Drawn();
        // The kinds are checked in draw order.
        Assert.Equal(new[] { "Text", "Cone", "Line" }, drawn.Select(d => d.Kind));
        Assert.Equal(("load", 2.0), (((Rhino.Display.Text3d)drawn[0].Geometry).Text, ((Rhino.Display.Text3d)drawn[0].Geometry).Height));
        var head = (Cone)drawn[1].Geometry;
        // With size 2, the cone's apex is at the line's end and its radius is 2 / 3, a third of
        // the size.
        Assert.Equal((Line.To, 2.0, 2.0 / 3), (head.ApexPoint, head.Height, head.Radius));
        Assert.Equal(Line, drawn[2].Geometry);
    }

    [Fact]
    public void LineDimension_LabelsTheLineWithItsLength()
    {
        var dimension = PluginHost.Create("Line Dimension").Set("Line", Line);
        var large = PluginHost.Create("Line Dimension").Set("Line", Line).Set("Size", 2.0);
        PluginHost.Solve(dimension, large);
        var value = Assert.IsType<DimensionLineGoo>(dimension.Item()).Value;
        // The length of 5 is printed with two decimals as "5.00", and Size left unset comes out as
        // 1.0.
        Assert.Equal((Line, "5.00", 1.0), (value.Line, value.Text, value.Size));

        // In the viewport: the length as text, and from each end a piece of line (here as long as the size, the label
        // leaving no more room) with a cone.
        var drawn = large.Drawn();
        Assert.Equal(new[] { "Text", "Line", "Line", "Cone", "Cone" }, drawn.Select(d => d.Kind));
        Assert.Equal("5.00", ((Rhino.Display.Text3d)drawn[0].Geometry).Text);
        var pieces = drawn.Skip(1).Take(2).Select(d => (Line)d.Geometry).ToList();
        // Each piece runs from an end toward the middle for the size of 2 units: 2 × (0.6, 0.8) =
        // (1.2, 1.6) from the start, and (3, 4) − (1.2, 1.6) = (1.8, 2.4) from the end. The far
        // ends are rounded to nine decimals first, because the exact Point3d comparison would
        // otherwise fail on floating-point residue.
        Assert.Equal(new[] { (Line.From, new Point3d(1.2, 1.6, 0)), (Line.To, new Point3d(1.8, 2.4, 0)) }, pieces.Select(l => (l.From, Round(l.To))));
        // Both cones have their apex at a line end, and each is as high as the size.
        Assert.Equal(new[] { (Line.From, 2.0), (Line.To, 2.0) }, drawn.Skip(3).Select(d => (((Cone)d.Geometry).ApexPoint, ((Cone)d.Geometry).Height)));
    }

    static Point3d Round(Point3d p) => new(Math.Round(p.X, 9), Math.Round(p.Y, 9), Math.Round(p.Z, 9));

    [Fact]
    public void AngularDimension_MakesADimensionOnTheArc()
    {
        var arc = new Arc(Plane.WorldXY, 2, Math.PI / 2);
        var dimension = PluginHost.Create("Angular Dimension").Set("Arc", arc).Set("Text", "90°").Set("Size", 0.5);
        PluginHost.Solve(dimension);
        var value = Assert.IsType<DimensionAngularGoo>(dimension.Item()).Value;
        // An arc of radius 2 over a quarter turn; the radius, angle, text and size all pass
        // through to the value.
        Assert.Equal((arc.Radius, arc.Angle, "90°", 0.5), (value.Arc.Radius, value.Arc.Angle, value.Text, value.Size));
    }

    [Fact]
    public void TextTag_TagsThePoint()
    {
        var tag = PluginHost.Create("Text Tag").Set("Point", new Point3d(1, 2, 3)).Set("Text", "column C1");
        PluginHost.Solve(tag);
        var value = Assert.IsType<TagGoo>(tag.Item()).Value;
        // With no size set, the tag's size is 1.0.
        Assert.Equal((new Point3d(1, 2, 3), "column C1", 1.0), (value.Origin, value.Text, value.Size));
    }

    [Fact]
    public void ColourLegend_MakesALegend_AndReportsABadType()
    {
        var legend = PluginHost.Create("Colour Legend").Set("Colours", Color.Red, Color.Blue, Color.Lime).Set("Labels", "low", "high").Set("Type", 1);
        var bad = PluginHost.Create("Colour Legend").Set("Colours", Color.Red).Set("Labels", "low").Set("Type", 7);
        PluginHost.Solve(legend, bad);

        var value = Assert.IsType<LegendGoo>(legend.Item()).Value;
        // Type 1 maps to Staggered.
        Assert.Equal(LegendType.Staggered, value.Type);
        // Colours are compared as ARGB values, so a colour that comes back without its
        // known-colour name still matches.
        Assert.Equal(new[] { Color.Red.ToArgb(), Color.Blue.ToArgb(), Color.Lime.ToArgb() }, value.Colors.Select(c => c.ToArgb()));
        Assert.Equal(new[] { "low", "high" }, value.Labels);

        // Type 7 is outside the two legend types, so no item is produced and a single error lists
        // the allowed values.
        Assert.Null(bad.Item());
        Assert.Equal("Legend type needs to be one of Categorical=0 Staggered=1", Assert.Single(bad.Errors()));
    }

    [Fact]
    public void AssignMaterial_CopiesGeometryOrCaltalorGooWithTheMaterial_AndReportsAnUnsupportedObject()
    {
        var asset = new AssetDataGoo(new AssetData { Resource = "beam.glb" });
        var onPoint = PluginHost.Create("Assign Material").Set("Object", new Point3d(1, 1, 0)).Set("Material", "steel");
        var onAsset = PluginHost.Create("Assign Material").Set("Object", asset).Set("Material", "concrete");
        var onText = PluginHost.Create("Assign Material").Set("Object", new GH_Number(4)).Set("Material", "steel");
        PluginHost.Solve(onPoint, onAsset, onText);

        var point = Assert.IsType<AugmentedPointGoo>(onPoint.Item());
        Assert.Equal((new Point3d(1, 1, 0), "steel"), (point.Value, point.Material));
        var copy = Assert.IsType<AssetDataGoo>(onAsset.Item());
        // The asset goo is copied before the material is set, so the input's own material stays
        // null.
        Assert.NotSame(asset, copy);
        Assert.Equal(("beam.glb", "concrete"), (copy.Value.Resource, copy.Material));
        Assert.Null(asset.Material);

        // A plain number gives no item and a single error about its unsupported type.
        Assert.Null(onText.Item());
        Assert.Contains("unsupported type", Assert.Single(onText.Errors()));
    }
}
