using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quariro.Net.GH.Convert;
using Quariro.Net.GH.Types;
using Quariro.Net.GH.Types.Augment;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Geometry.Internal;
using Quariro.Net.Model.Services;
using Quariro.Net.Model.Structures;
using Rhino.Geometry;
using Xunit;

namespace Quariro.Net.Tests.GHConvert;

public class GrasshopperConvertTests
{
    // As the Digital Service component does it: its input tree becomes a DataTarget, goes over the wire as JSON
    // (CaltalorAsyncClientService), and the returned DataTarget becomes the output tree.
    static IGH_Structure RoundTrip(GH_Structure<IGH_Goo> tree, ExportTarget target)
    {
        IGrasshopperStructureConverter converter = new GrasshopperStructureConverter();
        var sent = new DataTarget { Name = "in", Struct = converter.GHStructureToDictionary(tree, target) };
        var received = JsonConvert.DeserializeObject<DataTarget>(JsonConvert.SerializeObject(sent));
        return converter.DictionaryToGHStructure(received.Struct);
    }

    static GH_Structure<IGH_Goo> Tree(params (GH_Path path, IGH_Goo[] items)[] branches)
    {
        var tree = new GH_Structure<IGH_Goo>();
        foreach (var (path, items) in branches) tree.AppendRange(items, path);
        return tree;
    }

    static string Item(IGH_Goo goo) => goo switch
    {
        GH_Number n => $"number {n.Value}",
        GH_String s => $"string {s.Value}",
        GH_Boolean b => $"bool {b.Value}",
        GH_Point p => $"point {p.Value}",
        GH_Line l => $"line {l.Value.From} {l.Value.To}",
        GH_Curve { Value: PolylineCurve c } => "polyline " + string.Join(" ", Enumerable.Range(0, c.PointCount).Select(c.Point)),
        JSONObjectGoo j => "json " + j.Value?.ToString(Formatting.None),
        _ => goo?.GetType().Name ?? "null"
    };

    static IEnumerable<string> Items(IGH_Structure tree) =>
        tree.Paths.SelectMany(path => tree.Branch(path).Cast<IGH_Goo>().Select(goo => $"{path}: {Item(goo)}"));

    [Theory]
    [InlineData(ExportTarget.External)]
    [InlineData(ExportTarget.Rhino7)]
    public void Tree_OfValuesGeometryAndJson_ComesBackTheSame(ExportTarget target)
    {
        var tree = Tree(
            (new GH_Path(0), new IGH_Goo[] { new GH_Number(1.5), new GH_String("text"), new GH_Boolean(true) }),
            (new GH_Path(0, 1), new IGH_Goo[] { new GH_Point(new Point3d(1, 2, 3)), new GH_Line(new Line(0, 0, 0, 4, 5, 6)) }),
            (new GH_Path(2), new IGH_Goo[]
            {
                new GH_Curve(new PolylineCurve(new[] { new Point3d(0, 0, 0), new Point3d(1, 0, 0), new Point3d(1, 1, 0) })),
                new JSONObjectGoo(JObject.Parse("{\"a\":1,\"b\":[\"x\",true]}"))
            }));

        var back = RoundTrip(tree, target);

        Assert.Equal(Items(tree), Items(back));
        Assert.Equal(7, Items(back).Count());
    }

    [Fact]
    public void Geometry_KeepsItsMaterialAndColour()
    {
        var point = new AugmentedPointGoo(new Point3d(1, 2, 3)) { Material = "steel", Id = 7, Layers = new[] { 2 } };
        var arrow = new ArrowDataGoo(new ArrowData
        {
            Direction = (0, 0, 1), Length = 2, HeadLength = 0.5,
            Color = new Color { Type = ColorType.rgb, RGB = (255, 128, 0) }
        });

        var back = RoundTrip(Tree((new GH_Path(0), new IGH_Goo[] { point, arrow })), ExportTarget.Rhino7)
            .Branch(new GH_Path(0)).Cast<IGH_Goo>().ToList();

        var pointBack = Assert.IsType<AugmentedPointGoo>(back[0]);
        Assert.Equal(("steel", 7, 2, new Point3d(1, 2, 3)), (pointBack.Material, pointBack.Id, pointBack.Layers.Single(), pointBack.Value));
        var arrowBack = Assert.IsType<ArrowDataGoo>(back[1]);
        Assert.Equal((ColorType.rgb, (255, 128, 0), 2.0), (arrowBack.Value.Color.Type, arrowBack.Value.Color.RGB, arrowBack.Value.Length));
    }

    [Fact]
    public void Items_ItCannotConvert_GiveItsError()
    {
        IGrasshopperStructureConverter converter = new GrasshopperStructureConverter();

        var export = Assert.Throws<GrasshopperTypeError>(() =>
            converter.GHStructureToDictionary(Tree((new GH_Path(0), new IGH_Goo[] { new GH_Time(new DateTime(2024, 1, 2)) })), ExportTarget.Rhino7));
        Assert.Equal("Failed to convert Grasshopper type(Grasshopper.Kernel.Types.GH_Time) 'Notimplemented'", export.Message);

        var import = Assert.Throws<GrasshopperTypeError>(() => converter.DictionaryToGHStructure(new Dictionary<string, List<DataObject>>
        {
            ["{0}"] = new() { new DataObject { Type = DataObjectType.Sphere, Data = new SphereData() } }
        }));
        Assert.Equal("Failed to convert DataObject(Sphere) 'Notimplemented'", import.Message);
    }
}
