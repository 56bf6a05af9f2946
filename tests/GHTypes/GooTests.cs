using Grasshopper.Kernel.Types;
using Newtonsoft.Json.Linq;
using Quariro.Net.GH.Types;
using Quariro.Net.GH.Types.Augment;
using Quariro.Net.Model;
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
        file.Value = new File();
        Assert.False(file.IsValid);
        Assert.Equal("No file data", file.IsValidWhyNot);
        file.Value = new File { Data = [1, 2, 3], Encoding = "utf-8" };
        Assert.True(file.IsValid);
        Assert.Equal("", file.IsValidWhyNot);
        Assert.Equal("File(3b,utf-8)", file.ToString());

        // Valid with data, yet the reason names what a display asset still lacks.
        var asset = new AssetDataGoo(new AssetData());
        Assert.True(asset.IsValid);
        Assert.Equal("No resource found", asset.IsValidWhyNot);
        Assert.Equal("Project has no Id", new ProjectGoo(new Project { Slug = "p1" }).IsValidWhyNot);
    }

    [Fact]
    public void CaltalorGoo_CastsFromAndToWhatItWraps()
    {
        var data = new File { Data = [7] };
        var goo = new FileGoo();
        Assert.False(goo.CastFrom(new GH_String("text")));
        Assert.False(goo.CastFrom(null));
        Assert.True(goo.CastFrom(data));
        Assert.Same(data, goo.Value);

        IFile file = null;
        Assert.True(goo.CastTo(ref file));
        Assert.Same(data, file);
        // The converters ask every goo for a DataObjectGoo first; a Caltalor goo must decline.
        Assert.False(((IGH_Goo)goo).CastTo(out DataObjectGoo _));

        var json = new JSONObjectGoo();
        Assert.True(json.CastFrom(JObject.Parse("{\"a\":1}")));
        JToken token = null;
        Assert.True(json.CastTo(ref token));
        Assert.Equal(1, (int)token["a"]);
    }

    [Fact]
    public void Duplicate_GivesAnEqualIndependentCopy()
    {
        var obj = new JSONObjectGoo(JObject.Parse("{\"a\":1}"));
        var objCopy = (JSONObjectGoo)obj.Duplicate();
        var arr = new JSONArrayGoo(JArray.Parse("[1,2]"));
        var arrCopy = (JSONArrayGoo)arr.Duplicate();

        obj.Value["a"] = 2;
        arr.Value.Add(3);

        Assert.Equal("{\"a\":1}", objCopy.Value.ToString(Newtonsoft.Json.Formatting.None));
        Assert.Equal("[1,2]", arrCopy.Value.ToString(Newtonsoft.Json.Formatting.None));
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
            Assert.NotSame(((IAugmentedGoo)goo).Layers, copy.Layers);
        }

        // Geometry goes through the augmented type's copy constructor, as Assign Material wraps it.
        var triangle = new Mesh();
        triangle.Vertices.Add(0, 0, 0);
        triangle.Vertices.Add(1, 0, 0);
        triangle.Vertices.Add(0, 1, 0);
        triangle.Faces.AddFace(0, 1, 2);
        var mesh = new AugmentedMeshGoo(triangle) { Material = "glass", Visible = false };
        var wrapped = new AugmentedMeshGoo(mesh);
        Assert.Equal("glass", wrapped.Material);
        Assert.False(wrapped.Visible);
        Assert.Equal(mesh.Value.Vertices.Count, wrapped.Value.Vertices.Count);
    }
}
