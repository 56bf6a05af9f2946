/*
 * Round-trips Grasshopper data trees through the structure converter and a JSON serialization of
 * the resulting DataTarget, then checks that values, geometry, JSON objects and augmented
 * properties come back as they went in. It also drives RhinoTypeConverter directly: a mesh is
 * exported to the model and through FlatBuffers bytes, and a trimmed face described in surface
 * parameters is imported as a Brep. For items the converter cannot handle, it checks the exact
 * error message raised in each direction.
 */
using Google.FlatBuffers;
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

    /// <summary>
    /// Builds a tree from (path, items) pairs, where AppendRange adds each pair's items in order to
    /// that path's branch.
    /// </summary>
    static GH_Structure<IGH_Goo> Tree(params (GH_Path path, IGH_Goo[] items)[] branches)
    {
        var tree = new GH_Structure<IGH_Goo>();
        foreach (var (path, items) in branches) tree.AppendRange(items, path);
        return tree;
    }

    /// <summary>
    /// Renders one item as a comparable string, so trees before and after conversion are compared
    /// by value rather than by object identity; unlisted types fall back to their type name, or to
    /// "null".
    /// </summary>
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

    /// <summary>
    /// Flattens a tree to one string per item, prefixed by its path, in path order and then branch
    /// order.
    /// </summary>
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
        // Three items in {0}, two in {0;1} and two in {2} give seven, which guards against both
        // sides being empty and so comparing equal.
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
        // The material, id, single layer and location must all survive, not only the point.
        Assert.Equal(("steel", 7, 2, new Point3d(1, 2, 3)), (pointBack.Material, pointBack.Id, pointBack.Layers.Single(), pointBack.Value));
        var arrowBack = Assert.IsType<ArrowDataGoo>(back[1]);
        // The arrow keeps its RGB colour type, its channels and its length of 2.
        Assert.Equal((ColorType.rgb, (255, 128, 0), 2.0), (arrowBack.Value.Color.Type, arrowBack.Value.Color.RGB, arrowBack.Value.Length));
    }

    [Fact]
    public void Geometry_FromTheModel_KeepsKnotsWeightsTrimsAndTextures()
    {
        var circle = NurbsCurve.CreateFromCircle(new Circle(Plane.WorldXY, 2));
        var mesh = new Mesh();
        mesh.Vertices.AddVertices(new[] { new Point3d(0, 0, 0), new Point3d(1, 0, 0), new Point3d(0, 1, 0) });
        mesh.Faces.AddFace(0, 1, 2);
        mesh.TextureCoordinates.SetTextureCoordinates(new[] { new Point2f(0.25, 0.5), new Point2f(0.75, 0.5), new Point2f(0.25, 1) });

        var back = RoundTrip(Tree((new GH_Path(0), new IGH_Goo[] { new GH_Curve(circle), new GH_Mesh(mesh) })), ExportTarget.External)
            .Branch(new GH_Path(0)).Cast<IGH_Goo>().ToList();

        var curve = Assert.IsType<AugmentedCurveGoo>(back[0]).Value;
        // A circle as NURBS is rational, so this fails if the weights were dropped.
        Assert.True(Assert.IsType<NurbsCurve>(curve).IsRational);
        // Compares a point at parameter 1 rather than the control points, so the knots and the
        // weights must both come back right for it to match within 1e-9.
        Assert.True(curve.PointAt(1.0).EpsilonEquals(circle.PointAt(1.0), 1e-9));
        Assert.Equal(mesh.TextureCoordinates, Assert.IsType<AugmentedMeshGoo>(back[1]).Value.TextureCoordinates);
        // Exports the mesh to the model, writes it as FlatBuffers and reads it back, so the
        // texture coordinates are checked in the byte form as well as in the JSON round trip.
        var builder = new FlatBufferBuilder(256);
        builder.Finish(((MeshData)RhinoTypeConverter.ExportToQuariro(mesh)).ToFlatbuffers(builder).Value);
        var fromBytes = new MeshData();
        fromBytes.FromFlatbuffers(Quariro.Net.Serialization.Flatbuffers.MeshData.GetRootAsMeshData(builder.DataBuffer));
        Assert.Equal(new[] { (0.25, 0.5), (0.75, 0.5), (0.25, 1.0) }, fromBytes.TextureCoordinates);

        // A 10 by 10 square trimmed to 1..9 with a hole at 4..6; loops are surface parameters (u, v, weight).
        static LoopData Loop(params (double, double, double)[] points) =>
            new() { Degree = 1, Knots = new double[] { 0, 1, 2, 3, 4 }, Points = points };
        // The control net is read u-major, so (0, 10, 0) is u = 0, v = 1. The surface therefore
        // maps (u, v) to (x, y, 0) over 0..10, and a loop point (1, 1) lies at (1, 1, 0). Degree 1
        // with two points takes two knots, and each loop's five points take five.
        var face = new BrepFaceData
        {
            UnderlyingSurface = new NURBSSurfaceData
            {
                UCount = 2, VCount = 2, UDegree = 1, VDegree = 1, UKnots = new double[] { 0, 10 }, VKnots = new double[] { 0, 10 },
                Points = new[] { (0.0, 0.0, 0.0, 1.0), (0, 10, 0, 1), (10, 0, 0, 1), (10, 10, 0, 1) }
            },
            IsTrimmed = true,
            OuterLoop = Loop((1, 1, 1), (9, 1, 1), (9, 9, 1), (1, 9, 1), (1, 1, 1)),
            InnerLoops = new[] { Loop((4, 4, 1), (4, 6, 1), (6, 6, 1), (6, 4, 1), (4, 4, 1)) }
        };

        var brep = Assert.IsType<Brep>(RhinoTypeConverter.ImportGeometry(new BrepData { Faces = new[] { face } }));

        var trimmed = brep.Faces.Single();
        // The outer loop comes first and the hole's loop second.
        Assert.Equal("Outer Inner", string.Join(" ", trimmed.Loops.Select(loop => loop.LoopType)));
        var outer = trimmed.OuterLoop.To3dCurve().GetBoundingBox(true);
        // The outer trim's 3D bounding box spans 1..9 in x and y, showing that the loop was mapped
        // through the surface.
        Assert.True(outer.Min.EpsilonEquals(new Point3d(1, 1, 0), 1e-9) && outer.Max.EpsilonEquals(new Point3d(9, 9, 0), 1e-9));
        Assert.True(brep.IsValid);
    }

    [Fact]
    public void Items_ItCannotConvert_GiveItsError()
    {
        IGrasshopperStructureConverter converter = new GrasshopperStructureConverter();

        // A time value is not converted on export; the message names the goo's full type and the
        // reason.
        var export = Assert.Throws<GrasshopperTypeError>(() =>
            converter.GHStructureToDictionary(Tree((new GH_Path(0), new IGH_Goo[] { new GH_Time(new DateTime(2024, 1, 2)) })), ExportTarget.Rhino7));
        Assert.Equal("Failed to convert Grasshopper type(Grasshopper.Kernel.Types.GH_Time) 'Notimplemented'", export.Message);

        // On import the same error type is raised, and its message names the DataObject type, here
        // Sphere.
        var import = Assert.Throws<GrasshopperTypeError>(() => converter.DictionaryToGHStructure(new Dictionary<string, List<DataObject>>
        {
            ["{0}"] = new() { new DataObject { Type = DataObjectType.Sphere, Data = new SphereData() } }
        }));
        Assert.Equal("Failed to convert DataObject(Sphere) 'Notimplemented'", import.Message);
    }
}
