/*
 * Sends GET and POST requests through the Egress Service component to the routes of the service
 * configured by a ServiceProfile scope. It then checks the status code and body the component puts
 * out; the response type picks the body's form, either parsed JSON or a raw string. The second
 * test leaves the profile without an organisation and expects an error instead of a request.
 */
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Types;
using Xunit;

namespace Quariro.Net.Tests.Jobs;

/// <summary>Egress Service against the service stand-in, which really sends the request it is given (here to its own REST routes).</summary>
public class ServiceEgressTests
{
    [Fact]
    public void Egress_SendsTheRequest_AndGivesItsStatusCodeAndBody()
    {
        var headers = PluginHost.Create("Json From Text").Set("Text", "{\"Authorization\": \"ApiKey bob-key\"}");
        var query = PluginHost.Create("Json From Text").Set("Text", "{\"resolve\": \"role\", \"page_size\": 1}");
        // Headers and query parameters arrive as JSON objects wired from the parsers above.
        var get = PluginHost.Create("Egress Service").Set("Url", "http://127.0.0.1:3030/orgs").Set("Verb", "GET")
            .Wire("QueryParams", query).Wire("Headers", headers).Set("ResponseType", "json");
        var post = PluginHost.Create("Egress Service").Set("Url", "http://127.0.0.1:3030/assets/public/new_upload").Set("Verb", "POST")
            .Wire("Headers", headers).Set("Payload", "{\"project\": 12, \"path\": \"egress/note.txt\"}").Set("ResponseType", "raw");
        using var profile = new ServiceProfile();
        PluginHost.Solve(headers, query, get, post);

        Assert.Empty(get.Errors());
        Assert.Equal(200, ((GH_Integer)get.Item("StatusCode")).Value);
        var orgs = Assert.IsType<JSONObjectGoo>(get.Item("Body")).Value;
        Assert.Equal(2, (int)orgs["count"]);
        Assert.Equal(("my-org", "member"), ((string)orgs["results"][0]["slug"], (string)orgs["results"][0]["role"]));

        Assert.Empty(post.Errors());
        Assert.Equal(201, ((GH_Integer)post.Item("StatusCode")).Value);
        // With ResponseType raw, the body is the reply text unparsed.
        Assert.StartsWith("{\"id\":", Assert.IsType<GH_String>(post.Item("Body")).Value);
    }

    [Fact]
    public void Egress_ReportsAMissingOrganisationInTheProfile()
    {
        var egress = PluginHost.Create("Egress Service").Set("Url", "http://127.0.0.1:3030/user");
        using var profile = new ServiceProfile(defaultOrg: null);
        PluginHost.Solve(egress);

        // Item asserts one entry, so StatusCode holds a single null item.
        Assert.Null(egress.Item("StatusCode"));
        Assert.StartsWith("No organisation selected.", Assert.Single(egress.Errors()));
    }
}
