/*
 * Drives the REST client through a recording HttpMessageHandler, so each request it sends can be
 * checked as its method and URI, its Authorization and x-org-slug headers, its content type and
 * its body bytes. The handler answers from a function of the request, here a switch on the URI
 * path, with a status that a test may change between calls. Read calls, write calls, a non-2xx
 * reply and a download that fails and is then retried are each checked, both for what goes out and
 * for what the client parses back.
 */
using Newtonsoft.Json.Linq;
using Quariro.Net.Api;
using Quariro.Net.Model;
using Quariro.Net.Model.Services;
using Xunit;

namespace Quariro.Net.Tests.Sdk;

/// <summary>
/// The REST calls the plug-in makes, seen through the HttpMessageHandler that Client takes.
/// </summary>
public class ClientTests
{
    /// <summary>
    /// The header check below expects this context: an ApiKey type with token key1 comes out as the
    /// Authorization value "ApiKey key1" on every request.
    /// </summary>
    static Client NewClient(RecordingHandler handler) =>
        new(new AuthContext { Token = "key1", Environment = AuthEnvironment.Production, Type = AuthType.ApiKey }, handler);

    [Fact]
    public async Task ReadCalls_SendMethodPathQueryAndAuthorization_AndReadTheReply()
    {
        // Replies are chosen by URI path alone, so query strings do not affect them. Any path not
        // listed, such as the two digital-service lists, gets an empty paged result.
        var handler = new RecordingHandler(request => request.RequestUri!.AbsolutePath switch
        {
            "/user/" => "{\"username\":\"ann\",\"email\":\"ann@example.org\"}",
            "/orgs" => "{\"count\":1,\"results\":[{\"url\":\"u\",\"id\":3,\"slug\":\"acme\",\"name\":\"Acme\",\"role\":\"admin\"}]}",
            "/projects/p1/" => "{\"url\":\"u\",\"id\":5,\"slug\":\"p1\",\"title\":\"Project one\",\"org\":\"acme\"}",
            "/model-versions/9" => "{\"id\":9,\"model\":4,\"version\":2}",
            _ => "{\"count\":0,\"results\":[]}",
        });
        var client = NewClient(handler);

        var user = await client.GetUser();
        var orgs = await client.GetOrganizations(100);
        var project = await client.GetProject("p1");
        await client.GetDigitalServices(name: "bridge", project: "p1");
        await client.GetDigitalServiceVersions(service: 12);
        var version = await client.GetModelVersion(9);

        // Requests is filled in send order, and each await finishes before the next call starts,
        // so this list order is the call order. The organisation call shows a page size of 100
        // going out as page_size, placed after resolve=role.
        Assert.Equal(
        [
            "GET https://api.service.example/user/",
            "GET https://api.service.example/orgs?resolve=role&page_size=100",
            "GET https://api.service.example/projects/p1/",
            "GET https://api.service.example/digital-services?name=bridge&project=p1",
            "GET https://api.service.example/digital-service-versions?service=12",
            "GET https://api.service.example/model-versions/9",
        ], handler.Requests.Select(r => r.Line));
        Assert.All(handler.Requests, r => Assert.Equal("ApiKey key1", r.Authorization));
        Assert.Equal("ann", user.Username);
        var org = Assert.Single(orgs.Results);
        // The role string in the reply is read into the Role enum, so admin becomes Role.admin.
        Assert.Equal(("acme", "Acme", Role.admin), (org.Slug, org.Name, org.Role));
        Assert.Equal((5, "p1", "Project one", "acme"), (project.Id, project.Slug, project.Title, project.Org));
        Assert.Equal((9, 4, 2), (version.Id, version.Model, version.Version));
    }

    [Fact]
    public async Task WriteCalls_SendTheirBodiesAndHeaders()
    {
        // The upload-slot path answers with an id and a separate upload URL. Every other path, the
        // egress call included, gets a status-200 envelope.
        var handler = new RecordingHandler(request => request.RequestUri!.AbsolutePath switch
        {
            "/assets/private/new_upload/" => "{\"id\":21,\"upload_url\":\"https://upload.example/slot/21\"}",
            _ => "{\"statusCode\":200,\"body\":{\"ok\":true}}",
        });
        var client = NewClient(handler);

        // A single CreateAsset call makes two requests: a POST asking for an upload slot, then a
        // PUT of the file bytes to the URL from that reply. The egress call comes third.
        var asset = await client.CreateAsset(5, "img\\a.png", new Model.File { Data = [1, 2, 3] });
        var egress = await client.EgressRequest(new EgressHTTPRequest { Url = "https://other.example/x", Verb = HTTPVerb.POST, Payload = JObject.Parse("{\"q\":1}") }, "acme");

        var (upload, put, post) = (handler.Requests[0], handler.Requests[1], handler.Requests[2]);
        Assert.Equal("POST https://api.service.example/assets/private/new_upload/", upload.Line);
        // The backslash in the given path is sent as a forward slash. The returned asset still
        // keeps the path as given and reports the uploaded size as the byte count, 3.
        Assert.True(JToken.DeepEquals(JObject.Parse("{\"project\":5,\"path\":\"img/a.png\"}"), JObject.Parse(upload.Body)));
        // The PUT to the upload URL carries no Authorization header, and its content type follows
        // the file extension: .png gives image/png.
        Assert.Equal(("PUT https://upload.example/slot/21", null, "image/png"), (put.Line, put.Authorization, put.ContentType));
        Assert.Equal([1, 2, 3], put.Bytes);
        Assert.Equal((21, 5, "img\\a.png", 3), (asset.Id, asset.Project, asset.Path, asset.UploadedSize));

        // The organisation slug travels in the x-org-slug header, not in the body. The body
        // carries responseType json, which this request did not set.
        Assert.Equal(("POST https://api.service.example/services/egress/http/request", "ApiKey key1", "acme"), (post.Line, post.Authorization, post.OrgSlug));
        Assert.True(JToken.DeepEquals(JObject.Parse("{\"url\":\"https://other.example/x\",\"verb\":\"POST\",\"payload\":{\"q\":1},\"responseType\":\"json\"}"), JObject.Parse(post.Body)));
        Assert.Equal(200, egress.StatusCode);
    }

    [Fact]
    public async Task Non2xxReply_ThrowsClientExceptionWithTheBody()
    {
        // Every request here is answered 401 with a JSON detail, and the exception message is
        // expected to name the method and path, the status name and that detail.
        var handler = new RecordingHandler(_ => "{\"detail\":\"Invalid API key\"}", System.Net.HttpStatusCode.Unauthorized);

        var error = await Assert.ThrowsAsync<ClientException>(() => NewClient(handler).GetUser().AsTask());

        Assert.Contains("GET /user/", error.Message);
        Assert.Contains("Unauthorized", error.Message);
        Assert.Contains("Invalid API key", error.Message);
    }

    [Fact]
    public async Task Download_ErrorReply_ThrowsAndTheNextCallFetchesAgain()
    {
        var handler = new RecordingHandler(_ => "file", System.Net.HttpStatusCode.ServiceUnavailable);
        // Downloadable takes the handler directly, so its request reaches the same recorder. The
        // first reply is a 503.
        var download = new Downloadable(handler) { DownloadUrl = "https://files.example/a.bin" };

        await Assert.ThrowsAsync<HttpRequestException>(() => download.DownloadAsync().AsTask());
        // After the status switches to OK, the second call sends a request again and returns the
        // body bytes. This shows the failed download left nothing behind that would stop a
        // refetch.
        handler.Status = System.Net.HttpStatusCode.OK;

        Assert.Equal("file", System.Text.Encoding.UTF8.GetString(await download.DownloadAsync()));
    }

    /// <summary>
    /// Holds one sent request as recorded. Body decodes the raw bytes as UTF-8 so that tests can
    /// parse them as JSON.
    /// </summary>
    class Recorded(string line, string? authorization, string? orgSlug, string? contentType, byte[] bytes)
    {
        public string Line => line;
        public string? Authorization => authorization;
        public string? OrgSlug => orgSlug;
        public string? ContentType => contentType;
        public byte[] Bytes => bytes;
        public string Body => System.Text.Encoding.UTF8.GetString(bytes);
    }

    class RecordingHandler(Func<HttpRequestMessage, string> reply, System.Net.HttpStatusCode status = System.Net.HttpStatusCode.OK) : HttpMessageHandler
    {
        public List<Recorded> Requests { get; } = [];
        public System.Net.HttpStatusCode Status { get; set; } = status;

        /// <summary>
        /// Single() on each header makes a request that carries a header twice fail the send. A
        /// request without content records an empty byte array.
        /// </summary>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Requests.Add(new Recorded(
                $"{request.Method} {request.RequestUri}",
                request.Headers.TryGetValues("Authorization", out var auth) ? auth.Single() : null,
                request.Headers.TryGetValues("x-org-slug", out var org) ? org.Single() : null,
                request.Content?.Headers.ContentType?.MediaType,
                request.Content is null ? [] : await request.Content.ReadAsByteArrayAsync()));
            return new HttpResponseMessage(Status) { Content = new StringContent(reply(request)) };
        }
    }
}
