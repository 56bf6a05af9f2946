/*
 * Exercises goo wrappers on their own, without a component or document. It covers how validity and
 * its reason depend on the wrapped value, which casts each goo accepts, and that Duplicate gives a
 * copy not tied to the original. It also checks that augmented properties survive both Duplicate
 * and the augmented copy constructor.
 */
using Grasshopper.Kernel.Types;
using Newtonsoft.Json.Linq;
using Quariro.Net.GH.Types;
using Quariro.Net.GH.Types.Augment;
using Quariro.Net.Model;
using Quariro.Net.Model.Bim;
using Quariro.Net.Model.Geometry;
using Rhino.Geometry;
using Xunit;
using File = Quariro.Net.Model.File;

namespace Quariro.Net.Tests.GHTypes;

/// <summary>
/// The goo rules the components rely on: validity, casts, copies, and the augmented properties
/// that Assign Material sets and its copies must keep.
/// </summary>
public class GooTests
{
    [Fact]
    public void CaltalorGoo_ValidityAndWhyNot()
    {
        var file = new FileGoo();
        Assert.False(file.IsValid);
        Assert.Equal("No data", file.IsValidWhyNot);
        // An empty File is still invalid, but with a different reason than a missing value.
        file.Value = new File();
        Assert.False(file.IsValid);
        Assert.Equal("No file data", file.IsValidWhyNot);
        file.Value = new File { Data = [1, 2, 3], Encoding = "utf-8" };
        Assert.True(file.IsValid);
        Assert.Equal("", file.IsValidWhyNot);
        // The byte count of the three-byte data and its encoding show in the text form.
        Assert.Equal("File(3b,utf-8)", file.ToString());

        // Valid with data, yet the reason names what a display asset still lacks.
        var asset = new AssetDataGoo(new AssetData());
        Assert.True(asset.IsValid);
        Assert.Equal("No resource found", asset.IsValidWhyNot);
        // A project with a slug but no Id reports the missing Id as its reason.
        Assert.Equal("Project has no Id", new ProjectGoo(new Project { Slug = "p1" }).IsValidWhyNot);
    }

    [Fact]
    public void CaltalorGoo_CastsFromAndToWhatItWraps()
    {
        var data = new File { Data = [7] };
        var goo = new FileGoo();
        Assert.False(goo.CastFrom(new GH_String("text")));
        // A different goo and null are refused, while the wrapped model type itself is accepted
        // and kept as the same instance.
        Assert.False(goo.CastFrom(null));
        Assert.True(goo.CastFrom(data));
        Assert.Same(data, goo.Value);

        IFile file = null;
        // Casting back out hands over the same object, not a copy.
        Assert.True(goo.CastTo(ref file));
        Assert.Same(data, file);
        // The converters ask every goo for a DataObjectGoo first; a Caltalor goo must decline.
        Assert.False(((IGH_Goo)goo).CastTo(out DataObjectGoo _));

        var json = new JSONObjectGoo();
        Assert.True(json.CastFrom(JObject.Parse("{\"a\":1}")));
        JToken token = null;
        Assert.True(json.CastTo(ref token));
        // The token returned is the wrapped JSON object, so its property reads back as 1.
        Assert.Equal(1, (int)token["a"]);

        // The operation goo decline other targets as the base does, rather than throwing.
        Assert.False(((IGH_Goo)new RevitOperationGoo(new RevitOperation())).CastTo(out DataObjectGoo _));
        Assert.False(((IGH_Goo)new TeklaOperationGoo(new TeklaOperation())).CastTo(out DataObjectGoo _));
    }

    [Fact]
    public void EmptyGoo_IsInvalidAndCopiesEmpty()
    {
        // Built without a value, each of these must report itself invalid yet still give a text
        // form.
        IGH_Goo[] empty = [new ArrowGoo(), new DimensionLineGoo(), new DimensionAngularGoo(), new LegendGoo(), new SpriteDataGoo()];
        foreach (var goo in empty)
        {
            Assert.False(goo.IsValid);
            Assert.NotNull(goo.ToString());
        }
        Assert.Equal("No data", new LegendGoo().IsValidWhyNot);

        // Duplicating an empty goo keeps the value null rather than creating an empty one or
        // throwing.
        Assert.Null(((JSONArrayGoo)new JSONArrayGoo().Duplicate()).Value);
        Assert.Null(((JSONObjectGoo)new JSONObjectGoo().Duplicate()).Value);
        Assert.Null(((ResourceGoo)new ResourceGoo().Duplicate()).Value);
    }

    [Fact]
    public void Duplicate_GivesAnEqualIndependentCopy()
    {
        var obj = new JSONObjectGoo(JObject.Parse("{\"a\":1}"));
        var objCopy = (JSONObjectGoo)obj.Duplicate();
        var arr = new JSONArrayGoo(JArray.Parse("[1,2]"));
        var arrCopy = (JSONArrayGoo)arr.Duplicate();

        // The originals are changed after copying, and the copies must still show the values from
        // before.
        obj.Value["a"] = 2;
        arr.Value.Add(3);

        Assert.Equal("{\"a\":1}", objCopy.Value.ToString(Newtonsoft.Json.Formatting.None));
        Assert.Equal("[1,2]", arrCopy.Value.ToString(Newtonsoft.Json.Formatting.None));

        var auth = new GHAuthContext { Token = "t", Verified = true, Enabled = true, User = new User { Email = "a@b.c" } };
        // The duplicate's text form shows the user's email, so the user came along with the copy.
        Assert.Equal("AuthContext(a@b.c)", new AuthContextGoo(auth).Duplicate().ToString());
        var named = new NamedFile { Name = "n.txt", File = new File { Data = [1] } };
        Assert.Equal("NamedFile(n.txt)", new NamedFileGoo(named).Duplicate().ToString());
    }

    [Fact]
    public void ArrowGoo_ClipsAroundItsLine()
    {
        var line = new Line(new Point3d(10, 10, 0), new Point3d(13, 14, 0));
        // The box must reach the line's far end, (13, 14, 0), not only its start.
        Assert.True(new ArrowGoo(new Arrow(line, 1)).ClippingBox.Contains(line.To));
    }

    [Fact]
    public void AugmentedGoo_KeepsMaterialAndPropertiesThroughItsCopies()
    {
        IGH_Goo[] displayData =
        [
            new AssetDataGoo(new AssetData { Resource = "r" }),
            new SpriteDataGoo(new SpriteData { Type = SpriteDataType.text, Data = new SpriteTextData { Label = "s" } }),
            new Text3DDataGoo(new Text3DData { Text = "t" }),
        ];
        foreach (var goo in displayData)
        {
            ((IAugmentedMaterialGoo)goo).Material = "steel";
            ((IAugmentedGoo)goo).Key = "k";
            ((IAugmentedGoo)goo).Layers = [1, 2];

            // Assign Material duplicates display data and sets the material on the copy.
            var copy = (IAugmentedGoo)goo.Duplicate();

            Assert.Equal("steel", ((IAugmentedMaterialGoo)copy).Material);
            Assert.Equal("k", copy.Key);
            Assert.Equal([1, 2], copy.Layers);
            // The layers are an equal but separate array, so editing the copy's layers leaves the
            // original's alone.
            Assert.NotSame(((IAugmentedGoo)goo).Layers, copy.Layers);
        }

        // Geometry goes through the augmented type's copy constructor, as Assign Material wraps it.
        var triangle = new Mesh();
        triangle.Vertices.Add(0, 0, 0);
        triangle.Vertices.Add(1, 0, 0);
        triangle.Vertices.Add(0, 1, 0);
        triangle.Faces.AddFace(0, 1, 2);
        var mesh = new AugmentedMeshGoo(triangle) { Material = "glass", Visible = false };
        // Wrapping an existing augmented goo carries over its material and visibility along with
        // the mesh.
        var wrapped = new AugmentedMeshGoo(mesh);
        Assert.Equal("glass", wrapped.Material);
        Assert.False(wrapped.Visible);
        // All three vertices of the triangle come through.
        Assert.Equal(mesh.Value.Vertices.Count, wrapped.Value.Vertices.Count);
    }
}
