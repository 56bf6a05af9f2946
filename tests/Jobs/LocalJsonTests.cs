/*
 * Exercises the JSON components by chaining them as on a canvas: a Json From Text component parses
 * a string, and its output is wired into the list, read and add components. Each test solves the
 * whole chain in one document. It then compares the resulting Newtonsoft tokens with
 * JToken.DeepEquals, or checks which Grasshopper goo type each value comes out as. Missing or
 * duplicate keys are checked through the components' runtime error messages.
 */
using Grasshopper.Kernel.Types;
using Newtonsoft.Json.Linq;
using Quariro.Net.GH.Types;
using Xunit;

namespace Quariro.Net.Tests.Jobs;

/// <summary>The JSON components, wired as a user wires them: text parsed, lists built and unpacked, items read and added.</summary>
public class LocalJsonTests
{
    /// <summary>
    /// Shared sample object holding a string, a number and an array, so the reads can show each
    /// kind of value.
    /// </summary>
    const string Beam = """{"name": "beam", "length": 12.5, "tags": ["steel", "HEA200"]}""";

    [Fact]
    public void JsonFromText_ParsesTheText()
    {
        var parse = PluginHost.Create("Json From Text").Set("Text", Beam);
        PluginHost.Solve(parse);
        var json = Assert.IsType<JSONObjectGoo>(parse.Item()).Value;
        // DeepEquals compares structure and values, so whitespace and layout in the text don't
        // matter.
        Assert.True(JToken.DeepEquals(JObject.Parse(Beam), json));
    }

    [Fact]
    public void BuildJsonList_MakesAnArrayOfTheItems()
    {
        // Four values of different types make one list input; each must come out as the matching
        // JSON type.
        var build = PluginHost.Create("Build Json List").Set("Items", 3, "bolt", true, 2.5);
        PluginHost.Solve(build);
        var array = Assert.IsType<JSONArrayGoo>(build.Item()).Value;
        Assert.True(JToken.DeepEquals(JArray.Parse("""[3, "bolt", true, 2.5]"""), array), array.ToString());
    }

    [Fact]
    public void UnpackJsonList_GivesEachElementAsAnItem()
    {
        var parse = PluginHost.Create("Json From Text").Set("Text", """[3, "bolt", {"d": 12}]""");
        var unpack = PluginHost.Create("Unpack Json List").Wire("JsonArray", parse);
        PluginHost.Solve(parse, unpack);
        var items = unpack.Items();
        Assert.Equal(3, items.Count);
        // Elements come out as host goo by kind: an integer as GH_Integer, a string as GH_String,
        // and a nested object stays JSONObjectGoo.
        Assert.Equal(3, Assert.IsType<GH_Integer>(items[0]).Value);
        Assert.Equal("bolt", Assert.IsType<GH_String>(items[1]).Value);
        Assert.Equal(12, (int)Assert.IsType<JSONObjectGoo>(items[2]).Value["d"]);
    }

    [Fact]
    public void ItemFromJson_ReadsTheKey_AndReportsAMissingKey()
    {
        var parse = PluginHost.Create("Json From Text").Set("Text", Beam);
        // Three readers share one parsed output, one per case: a number, an array and a key the
        // object lacks.
        var length = PluginHost.Create("Item From Json").Wire("Json Object", parse).Set("Key", "length");
        var tags = PluginHost.Create("Item From Json").Wire("Json Object", parse).Set("Key", "tags");
        var width = PluginHost.Create("Item From Json").Wire("Json Object", parse).Set("Key", "width");
        PluginHost.Solve(parse, length, tags, width);

        Assert.Equal(12.5, Assert.IsType<GH_Number>(length.Item()).Value);
        Assert.Equal(new[] { "steel", "HEA200" }, Assert.IsType<JSONArrayGoo>(tags.Item()).Value.Select(t => (string)t));
        // Item asserts a single entry, so a missing key leaves one null item alongside the error.
        Assert.Null(width.Item());
        Assert.Equal("Key not found", Assert.Single(width.Errors()));
    }

    [Fact]
    public void ItemFromJsonWithDefault_ReadsTheKey_OrGivesTheDefault()
    {
        var parse = PluginHost.Create("Json From Text").Set("Text", Beam);
        var name = PluginHost.Create("Item From Json With Default").Wire("Json Object", parse).Set("Key", "name").Set("Default", "unnamed");
        var width = PluginHost.Create("Item From Json With Default").Wire("Json Object", parse).Set("Key", "width").Set("Default", 0.3);
        // The Default input is optional: unplugged, a missing key gives null.
        var depth = PluginHost.Create("Item From Json With Default").Wire("Json Object", parse).Set("Key", "depth");
        PluginHost.Solve(parse, name, width, depth);

        Assert.Equal("beam", Assert.IsType<GH_String>(name.Item()).Value);
        Assert.Equal(0.3, Assert.IsType<GH_Number>(width.Item()).Value);
        Assert.Null(depth.Item());
        // Not even a warning is raised for the unplugged Default.
        Assert.Empty(name.Errors().Concat(width.Errors()).Concat(depth.Errors()).Concat(depth.Warnings()));
    }

    [Fact]
    public void ItemIntoJson_AddsTheKeyToACopy_AndReportsAnExistingKey()
    {
        var parse = PluginHost.Create("Json From Text").Set("Text", Beam);
        var add = PluginHost.Create("Item Into Json").Wire("JsonObject", parse).Set("Key", "width").Set("Value", 0.3);
        // Chains onto add's output, whose object already has width, to trigger the existing-key
        // error.
        var again = PluginHost.Create("Item Into Json").Wire("JsonObject", add).Set("Key", "width").Set("Value", 0.4);
        // With no object wired, the component starts from an empty object, so the result holds
        // only the new key.
        var fresh = PluginHost.Create("Item Into Json").Set("Key", "id").Set("Value", 7);
        PluginHost.Solve(parse, add, again, fresh);

        Assert.Equal(0.3, (double)Assert.IsType<JSONObjectGoo>(add.Item()).Value["width"]);
        // The parsed object still lacks width, which shows the add worked on a copy.
        Assert.Null(Assert.IsType<JSONObjectGoo>(parse.Item()).Value["width"]);
        Assert.True(JToken.DeepEquals(JObject.Parse("""{"id": 7}"""), Assert.IsType<JSONObjectGoo>(fresh.Item()).Value));
        // On an existing key the component puts out nothing at all.
        Assert.Empty(again.Items());
        Assert.Contains("width", Assert.Single(again.Errors()));
    }
}
