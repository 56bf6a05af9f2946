// The SDK's example: a program that uses Quariro.Net's Client as its callers do, here against the service stand-in
// (stubs/server) on http://TEST_HOST:3030 with the API key given on the command line, and prints what each call gives.
using Newtonsoft.Json;
using Quariro.Net.Adapters;
using Quariro.Net.Api;
using Quariro.Net.Model;
using Quariro.Net.Model.Api;

namespace Quariro.Net.Example
{
    /// <summary>A resource of type "beams" (project demo); what is left null is not sent, so a patch sends what it sets.</summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class Beam : RestBase
    {
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("length")] public double? Length { get; set; }
        [JsonProperty("material")] public string Material { get; set; }

        public override string ToString() => $"{Name} (id {Id}): length {Length?.ToString() ?? "-"}, {Material ?? "-"}";
    }

    /// <summary>Sends every call to the stand-in, http://TEST_HOST:3030 (TEST_HOST 127.0.0.1 when not set).</summary>
    internal class StandInAdapter : ApiAdapter, IApiAdapter
    {
        /// <summary>
        /// The class re-implements IApiAdapter, so calls through that interface reach this method.
        /// Calls through an ApiAdapter reference still get the base one.
        /// </summary>
        public new string CreateEndpoint(AuthEnvironment environment, string path)
            => $"http://{Environment.GetEnvironmentVariable("TEST_HOST") ?? "127.0.0.1"}:3030";
    }

    internal static class Program
    {
        private static async Task<int> Main(string[] args)
        {
            // Exit code 2 marks wrong usage.
            if (args.Length != 1) { Console.Error.WriteLine("usage: Quariro.Net.Example.exe <api-key>"); return 2; }
            var client = new Client(new StandInAdapter(), new AuthContext { Token = args[0], Type = AuthType.ApiKey, Environment = AuthEnvironment.Production });

            var type = await client.GetResourceType("demo", "beams");
            Console.WriteLine($"resource type {type.slug}: {type.name}, fields {string.Join(", ", type.fields_schema.Select(f => $"{f.slug} ({f.type})"))}");
            var beam = await client.CreateResource<Beam, Beam>("demo", "beams", new Beam { Name = "B5", Length = 5.5, Material = "steel" });
            Console.WriteLine($"created: {beam} at {beam.Url}");
            Console.WriteLine($"read: {await client.GetResource<Beam>("demo", "beams", beam.Id)}");
            // Query pairs go to the filter. With page_size 2, page 1 holds at most two results and
            // Next leads to the second page.
            var page = await client.GetResourceList<Beam>("demo", "beams", ("material", "steel"), ("page_size", "2"));
            Console.WriteLine($"steel beams ({page.Count}), page 1: {string.Join("; ", page.Results.Select(b => b.ToString()))}");
            var next = await client.GetResourcePage(page.Next);
            // Results of GetResourcePage are not typed, so each one is converted to Beam with
            // ToObject.
            Console.WriteLine($"page 2 ({page.Next}): {string.Join("; ", next.results.Select(b => b.ToObject<Beam>().ToString()))}");
            // Only Length is set. The other properties are null and not sent, so the patch changes
            // only the length.
            Console.WriteLine($"patched: {await client.PatchResource<Beam, Beam>("demo", "beams", beam.Id, new Beam { Length = 6 })}");
            // PutResource locates the resource by Url. Length is left null, so it is not sent with
            // the replacement.
            beam = await client.PutResource(new Beam { Url = beam.Url, Name = "B5", Material = "timber" });
            Console.WriteLine($"replaced: {beam}");
            await client.DeleteResource(beam);
            // The read after the delete is expected to fail with a ClientException.
            try { await client.GetResource<Beam>("demo", "beams", beam.Id); }
            catch (ClientException e) { Console.WriteLine($"deleted, then: {e.Message}"); }

            var models = await client.GetModels(project: "demo");
            Console.WriteLine($"models of demo: {string.Join(", ", models.Results.Select(m => $"{m.Name} (id {m.Id})"))}");
            var versions = await client.GetModelVersions(model: 7, status: ModelStatus.Completed);
            Console.WriteLine($"completed versions of model 7: {string.Join(", ", versions.Results.Select(v => $"{v.Version} (id {v.Id}, inputs {string.Join(" ", v.Info.Inputs.Values.Select(i => i.Nickname))})"))}");
            var graph = await client.GetGraph(7);
            Console.WriteLine($"graph of model 7: {graph.Name}, {graph.Type}, slug {graph.Slug}, project {graph.Project}, trusted {graph.Trusted}");

            var org = await client.GetOrganization("my-org");
            Console.WriteLine($"organisation {org.Slug}: {org.Name} (id {org.Id})");
            var asset = await client.GetPrivateAsset("demo", "docs/hello.txt");
            Console.WriteLine($"private asset docs/hello.txt of demo: id {asset.Id}, project {asset.Project}, download {asset.DownloadUrl}");

            // Model 9 is in project "other", whose organisation (other-org) only some users belong to.
            try { Console.WriteLine($"graph of model 9: {(await client.GetGraph(9)).Name}"); }
            catch (ClientException e) { Console.WriteLine($"graph of model 9 refused: {e.Message}"); }
            return 0;
        }
    }
}
