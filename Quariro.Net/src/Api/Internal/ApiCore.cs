/*
 * Carries out the HTTP mechanics shared by the API clients: URL building, authorization, JSON
 * bodies, error handling and deserialization. Each public verb helper follows one path: build a
 * Uri through the adapter, which turns the auth environment and a path into an endpoint, build an
 * Authorization value from the auth context, then call CallAsync, which goes through SendAsync.
 * SendAsync adds the per-call headers and the adapter's additional headers, sends the request and
 * turns non-success replies into exceptions. The adapter, auth context, HttpClient and file system
 * are fixed at construction and shared by every call on the instance.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quariro.Net.Model;
using Quariro.Net.Model.Api;
using System.IO.Abstractions;
using System.Net.Http.Headers;
using System.Text;

namespace Quariro.Net.Api.Internal;

/// <summary>
/// HTTP API abstracting away the complexities of interacting with the REST API.
/// </summary>
public abstract class ApiCore
{
    /// <summary>
    /// The shorter constructors fill in defaults, a new ApiAdapter and then a real FileSystem, and
    /// chain into the full constructor.
    /// </summary>
    public ApiCore(IAuthContext context, HttpMessageHandler handler = null) : this(new ApiAdapter(), context, handler) { }
    public ApiCore(Adapters.IApiAdapter adapter, IAuthContext context, HttpMessageHandler handler = null) : this(adapter, context, new FileSystem(), handler) { }
    public ApiCore(Adapters.IApiAdapter adapter, IAuthContext context, IFileSystem fileSystem, HttpMessageHandler handler = null)
    {
        _adapter = adapter;
        _auth = context;
        FileSystem = fileSystem;
        // Each instance owns its own HttpClient; a supplied handler replaces the default
        // transport, which lets tests intercept requests.
        Client = handler is null ? new HttpClient() : new HttpClient(handler);
    }
    private readonly Adapters.IApiAdapter _adapter;
    private readonly IAuthContext _auth;
    protected readonly HttpClient Client;
    protected readonly IFileSystem FileSystem;

    /// <summary>
    /// Extra headers passed here go only to this request, in addition to Authorization and the
    /// adapter's headers.
    /// </summary>
    protected async ValueTask<T> Post<T>(string path, object content, params (string name, string value)[] headers) where T : class
    {
        var requestUri = CreateRequestUri(path);
        var httpContent = CreateSerializableContent(content);
        var authorization = CreateAuthHeaderValue();

        return await CallAsync<T>(HttpMethod.Post, requestUri, authorization, httpContent, headers).ConfigureAwait(false);
    }

    /// <summary>
    /// The JObject body is written with JObject.ToString, and the reply body is parsed back into a
    /// JObject, so a reply that is not a JSON object throws from Parse.
    /// </summary>
    protected async ValueTask<JObject> Post(string path, JObject content)
    {
        var requestUri = CreateRequestUri(path);
        var httpContent = CreateJObjectContent(content);
        var authorization = CreateAuthHeaderValue();

        return JObject.Parse(await CallAsync(HttpMethod.Post, requestUri, authorization, httpContent).ConfigureAwait(false));
    }

    protected async ValueTask<T> Patch<T>(string path, object content) where T : class, IRestResource
    {
        var requestUri = CreateRequestUri(path);
        var httpContent = CreateSerializableContent(content);
        var authorization = CreateAuthHeaderValue();

        return await CallAsync<T>(new HttpMethod("PATCH"), requestUri, authorization, httpContent).ConfigureAwait(false);
    }

    protected async ValueTask<JObject> Patch(string path, JObject content)
    {
        var requestUri = CreateRequestUri(path);
        var httpContent = CreateJObjectContent(content);
        var authorization = CreateAuthHeaderValue();

        return JObject.Parse(await CallAsync(new HttpMethod("PATCH"), requestUri, authorization, httpContent).ConfigureAwait(false));
    }

    /// <summary>
    /// Targets the URL stored in data.Url rather than a built path, and sends the whole object
    /// serialized as JSON.
    /// </summary>
    protected async ValueTask<T> Put<T>(T data) where T : class, IRestResource
    {
        var requestUri = CreateRequestUri(data);
        var content = CreateSerializableContent(data);
        var authorization = CreateAuthHeaderValue();

        return await CallAsync<T>(HttpMethod.Put, requestUri, authorization, content).ConfigureAwait(false);
    }

    /// <summary>
    /// Uploads to an absolute URL with the plain HttpClient. It adds no Authorization or adapter
    /// headers and bypasses the ClientException wrapping, so a failed status throws
    /// HttpRequestException from EnsureSuccessStatusCode.
    /// </summary>
    protected async Task PutFile(string url, string path, Model.IFile file)
    {
        var content = new ByteArrayContent(file.Data);
        content.Headers.ContentType = ContentTypeForFilePath(path);

        var response = await Client.PutAsync(url, content);
        response.EnsureSuccessStatusCode();
    }

    protected async ValueTask<string> GetRaw(string path, params (string name, string value)[] queryParams)
    {
        var requestUri = CreateRequestUri(path, queryParams);
        var authorization = CreateAuthHeaderValue();

        return await CallAsync(HttpMethod.Get, requestUri, authorization).ConfigureAwait(false);
    }

    protected async ValueTask<T> Get<T>(string path, params (string name, string value)[] queryParams) where T : class
    {
        var requestUri = CreateRequestUri(path, queryParams);
        var authorization = CreateAuthHeaderValue();

        return await CallAsync<T>(HttpMethod.Get, requestUri, authorization).ConfigureAwait(false);
    }

    /// <summary>
    /// The absolute uri is used unchanged, with no adapter path rewriting or query merging, but it
    /// still carries the Authorization header.
    /// </summary>
    protected async ValueTask<T> GetUrl<T>(string uri) where T : class
    {
        return await CallAsync<T>(HttpMethod.Get, new Uri(uri), CreateAuthHeaderValue()).ConfigureAwait(false);
    }

    protected async ValueTask<JObject> Get(string path, params (string name, string value)[] queryParams)
    {
        return JObject.Parse(await GetRaw(path, queryParams).ConfigureAwait(false));
    }

    /// <summary>
    /// Returns the response without disposing it, so the caller owns it and must dispose it.
    /// </summary>
    protected async ValueTask<HttpResponseMessage> GetResponse(string path, params (string name, string value)[] queryParams)
    {
        var requestUri = CreateRequestUri(path, queryParams);
        var authorization = CreateAuthHeaderValue();

        return await SendAsync(HttpMethod.Get, requestUri, authorization, null).ConfigureAwait(false);
    }

    protected async Task Delete(string path)
    {
        var requestUri = CreateRequestUri(path);
        var authorization = CreateAuthHeaderValue();

        _ = await CallAsync(HttpMethod.Delete, requestUri, authorization).ConfigureAwait(false);
    }

    protected async Task Delete<T>(T existing) where T : class, Model.Api.IRestResource
    {
        var requestUri = CreateRequestUri(existing);
        var authorization = CreateAuthHeaderValue();

        _ = await CallAsync(HttpMethod.Delete, requestUri, authorization).ConfigureAwait(false);
    }

    /// <summary>
    /// Reads the whole body as a string and disposes the response afterwards; the Delete helpers
    /// call this and discard the result.
    /// </summary>
    private async ValueTask<string> CallAsync(HttpMethod method, Uri requestUri, string authorization, HttpContent content = null)
    {
        using var response = await SendAsync(method, requestUri, authorization, content).ConfigureAwait(false);
        return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Deserialization runs after SendAsync's try block, so a body that fails to deserialize throws
    /// that error directly and not a ClientException.
    /// </summary>
    private async ValueTask<T> CallAsync<T>(HttpMethod method, Uri requestUri, string authorization, HttpContent content = null, params (string name, string value)[] headers) where T : class
    {
        using var response = await SendAsync(method, requestUri, authorization, content, headers).ConfigureAwait(false);
        return Serialization.JsonSerializer.Deserialize<T>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false));
    }

    /// <summary>
    /// The request is disposed when this returns, and that disposes its content too; the response
    /// is handed back undisposed.
    /// </summary>
    private async ValueTask<HttpResponseMessage> SendAsync(HttpMethod method, Uri requestUri, string authorization, HttpContent content, params (string name, string value)[] additionalHeaders)
    {
        using var request = new HttpRequestMessage(method, requestUri)
        {
            Content = content,
            Headers =
            {
                { "Authorization", authorization },
            }
        };

        // Per-call headers are added first and the adapter's headers after them. HttpHeaders.Add
        // appends, so a name present in both is sent with both values.
        foreach (var (name, value) in additionalHeaders)
            request.Headers.Add(name, value);

        foreach (var (name, value) in _adapter.AdditionalHeaders)
            request.Headers.Add(name, value);

        try
        {
            // EnsureSuccessStatusCode throws for non-2xx replies, and that exception lands in the
            // catch below.
            return await EnsureSuccessStatusCode(await Client.SendAsync(request).ConfigureAwait(false)).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            // Every failure, from transport errors to bad status codes, is rethrown as a
            // ClientException. For example, a 404 on GET /projects/x/ gives "GET /projects/x/
            // returned NotFound {body}".
            throw new ClientException($"{method} {requestUri.AbsolutePath} returned {e.Message}", e);
        }
    }
    
    /// <summary>
    /// On failure the body is read and pretty-printed as indented JSON when it parses as an object;
    /// otherwise the raw text is kept. The thrown message is the status code name followed by that
    /// text.
    /// </summary>
    private static async ValueTask<HttpResponseMessage> EnsureSuccessStatusCode(HttpResponseMessage response)
    {
        if (!response.IsSuccessStatusCode)
        {
            var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

            string message;
            try
            {
                message = JObject.Parse(content).ToString(Formatting.Indented);
            }
            catch
            {
                message = content;
            }

            throw new Exception($"{response.StatusCode} {message}");
        }
                
        return response;
    }

    private Uri CreateRequestUri(string path, params (string name, string value)[] queryParams)
    {
        // The adapter supplies both the base endpoint for the auth environment and the final path,
        // and the Path setter overrides whatever path the endpoint URL carried.
        var uriBuilder = new UriBuilder(_adapter.CreateEndpoint(_auth.Environment, path)) { Path = _adapter.CreatePath(path) };

        // With no query pairs the endpoint's own query string is left untouched.
        if (queryParams.Count() > 0)
        {
            // Parameters are merged into any query the endpoint already has. Assigning by name
            // means a later pair with a repeated name overwrites the earlier one, and ToString
            // URL-encodes the values.
            var query = System.Web.HttpUtility.ParseQueryString(uriBuilder.Query);

            foreach (var queryParam in queryParams)
                query[queryParam.name] = queryParam.value;

            uriBuilder.Query = query.ToString();
        }

        return uriBuilder.Uri;
    }

    /// <summary>
    /// Resource-based calls trust the absolute Url from the resource itself, so an empty or
    /// relative Url makes the Uri constructor throw.
    /// </summary>
    private Uri CreateRequestUri(IRestResource existingApiResource)
        => new(existingApiResource.Url);

    private MediaTypeHeaderValue ContentTypeForFilePath(string path)
    {
        return new MediaTypeHeaderValue(GetMimeType(path));
    }

    /// <summary>
    /// Only .jpg, .png and .pdf get specific types. Matching uses the extension exactly as
    /// GetExtension returns it, so ".JPG" or a file with no extension falls back to
    /// application/octet-stream.
    /// </summary>
    private string GetMimeType(string path)
    {
        var knownTypes = new Dictionary<string, string>
        {
            [".jpg"] = "image/jpeg",
            [".png"] = "image/png",
            [".pdf"] = "application/pdf",
        };

        var ext = System.IO.Path.GetExtension(path);

        if (!knownTypes.ContainsKey(ext))
            return "application/octet-stream";
        else
            return knownTypes[ext];
    }

    /// <summary>
    /// Built fresh for every request from the auth context's current Type and Token.
    /// </summary>
    private string CreateAuthHeaderValue() =>
        _adapter.CreateAuthHeader(_auth.Type, _auth.Token);

    private StringContent CreateJObjectContent(JObject content)
        => new(content.ToString(), Encoding.UTF8, "application/json");

    /// <summary>
    /// Any object is serialized with Newtonsoft.Json's default settings and sent as UTF-8
    /// application/json, while responses are read back through Serialization.JsonSerializer.
    /// </summary>
    private StringContent CreateSerializableContent(object content)
        => new(JsonConvert.SerializeObject(content), Encoding.UTF8, "application/json");

}
