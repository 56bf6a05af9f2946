using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quariro.Net.Adapters;
using Quariro.Net.Api;
using Quariro.Net.Model;
using Quariro.Net.Model.Api;
using Xunit;

namespace Quariro.Net.Tests.Sdk;

/// <summary>The SDK's calls that the plug-in does not make, as alice against the service stand-in (stubs/server).</summary>
public class ServiceSdkTests
{
    /// <summary>
    /// Each test instance gets its own client for the sample key; As builds a client for any other
    /// key.
    /// </summary>
    readonly Client client = As("alice-key");

    static Client As(string key) => new(new StandIn(), new AuthContext { Token = key, Type = AuthType.ApiKey, Environment = AuthEnvironment.Production });

    [Fact]
    public async Task AssetsByProjectAndPath()
    {
        // The GUID prefix makes the path unique, so the lookup by path cannot find an asset left
        // by an earlier run.
        var path = $"{Guid.NewGuid()}/note.txt";
        var created = await client.CreateAsset(12, path, new Model.File { Data = [1] }, isPrivate: false);

        Assert.Equal(created.Id, (await client.GetPublicAsset("demo", path)).Id);
        Assert.Equal(1, (await client.GetPrivateAsset("demo", "docs/hello.txt")).Id);
    }

    [Fact]
    public async Task Organisation()
    {
        var org = await client.GetOrganization("other-org");
        Assert.Equal((2, "Other Org"), (org.Id, org.Name));
    }

    [Fact]
    public async Task ModelsTheirVersionsAndGraph()
    {
        Assert.Equal([7], (await client.GetModels("echo", "demo")).Results.Select(m => m.Id));
        Assert.Equal([42], (await client.GetModelVersions(7, ModelStatus.Completed, 2)).Results.Select(v => v.Id));
        var graph = await client.GetGraph(8);
        Assert.Equal((ModelType.quariro, "broken", false), (graph.Type, graph.Slug, graph.Trusted));
    }

    [Fact]
    public async Task ResourceTypeAndTypedResources()
    {
        Assert.Equal(["name", "length", "material"], (await client.GetResourceType("demo", "beams")).fields_schema.Select(f => f.slug));
        var beam = await client.CreateResource<Beam, Beam>("demo", "beams", new Beam { name = Guid.NewGuid().ToString(), length = 2 });
        Assert.Equal(2, (await client.GetResource<Beam>("demo", "beams", beam.Id)).length);
        Assert.Equal(beam.Id, Assert.Single((await client.GetResourceList<Beam>("demo", "beams", ("name", beam.name))).Results).Id);
        // Because Beam omits nulls, the patch body carries only length, and the name comes back
        // unchanged.
        var patched = await client.PatchResource<Beam, Beam>("demo", "beams", beam.Id, new Beam { length = 3 });
        Assert.Equal((beam.name, 3), (patched.name, patched.length));
        // PutResource replaces the whole resource at the beam's URL, so length, which is left out,
        // comes back null.
        var replaced = await client.PutResource(new Beam { Url = beam.Url, name = "replaced" });
        Assert.Equal(("replaced", null), (replaced.name, replaced.length));
        await client.DeleteResource(replaced);
        await Assert.ThrowsAsync<ClientException>(() => client.GetResource<Beam>("demo", "beams", beam.Id).AsTask());
    }

    [Fact]
    public async Task JObjectResources()
    {
        var id = (int)(await client.CreateResource("demo", "beams", new JObject { ["name"] = "J" }))["id"];
        Assert.Equal("J", (string)(await client.GetResource("demo", "beams", id))["name"]);
        Assert.Equal(4, (int)(await client.PatchResource("demo", "beams", id, new JObject { ["length"] = 4 }))["length"]);
        // A page size of 1 makes the list return a next link, and GetResourcePage follows it to
        // the second item, id 2.
        var first = await client.GetResourceList("demo", "beams", ("page_size", "1"));
        Assert.Equal(2, (int)(await client.GetResourcePage(first.next)).results.Single()["id"]);
        await client.DeleteResource("demo", "beams", id);
        await Assert.ThrowsAsync<ClientException>(() => client.GetResource("demo", "beams", id).AsTask());
    }

    [Fact]
    public async Task HttpResponseMessage()
    {
        var response = await client.GetHttpResponseMessage("/orgs", ("resolve", "role"));
        Assert.Equal("owner", (string)JObject.Parse(await response.Content.ReadAsStringAsync())["results"][0]["role"]);
    }

    [Fact]
    public async Task AModelInAProjectTheUserCannotSee_IsRefused()
    {
        // A graph in a project the sample key cannot see is refused as NotFound, yet the other key
        // can read the same id.
        var error = await Assert.ThrowsAsync<ClientException>(() => client.GetGraph(9).AsTask());
        Assert.StartsWith("GET /graphs/9/ returned NotFound", error.Message);
        Assert.Equal("other-echo", (await As("bob-key").GetGraph(9)).Name);
    }

    /// <summary>
    /// Null values are left out when written, so a patch or put body holds only the fields that are
    /// set.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class Beam : RestBase
    {
        public string name { get; set; }
        public double? length { get; set; }
    }

    /// <summary>Sends every call to the stand-in, on TEST_HOST (test.runsettings).</summary>
    class StandIn : ApiAdapter, IApiAdapter
    {
        /// <summary>
        /// Listing IApiAdapter again makes calls through that interface reach this method instead
        /// of the hidden base one. It returns only scheme, host and port, the same for every
        /// environment and path.
        /// </summary>
        public new string CreateEndpoint(AuthEnvironment environment, string path) => $"http://{System.Environment.GetEnvironmentVariable("TEST_HOST")}:3030";
    }
}
