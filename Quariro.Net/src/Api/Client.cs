/*
 * Implements the REST operations for assets, users, projects, digital services, egress, models,
 * organizations and resources as thin wrappers over the inherited ApiCore verbs. Each wrapper
 * builds a path, plus any query pairs or extra headers, and hands it to Get, Post, Patch, Put or
 * Delete, which add authorization and deserialize the reply. Asset creation is the main multi-step
 * flow. It first requests an upload slot, then PUTs the bytes to the returned UploadUrl, then
 * builds the asset record and, on request, fetches its URLs. Downloading resolves a local path
 * under an Assets subfolder and refuses any path that leaves it.
 */
using Newtonsoft.Json.Linq;
using Quariro.Net.Api.Internal;
using Quariro.Net.Model;
using Quariro.Net.Model.Api;
using Quariro.Net.Model.Services;
using System.IO.Abstractions;

namespace Quariro.Net.Api;

/// <summary>
/// One concrete class serves every client interface listed, so a single instance shares one
/// HttpClient, adapter and auth context across all of them.
/// </summary>
public class Client : ApiCore, IAssetClient, Abstractions.IClient, IEgressClient, IModelClient, INaiveResourceClient, IResourceClient, IDigitalServiceClient, IOrganizationClient
{
    /// <summary>
    /// Returns an asset based on the specified slug and path.
    /// </summary>
    public ValueTask<IAsset> GetPublicAsset(string projectSlug, string path)
        => GetAssetAsync($"/projects/{projectSlug}/assets/public/{path}/");

    /// <summary>
    /// The id overloads go to the /assets/{visibility}/{id}/ route with no project slug, while the
    /// slug overloads put the asset path in the URL.
    /// </summary>
    public ValueTask<IAsset> GetPublicAsset(int assetId)
        => GetAssetAsync($"/assets/public/{assetId}/");

    public ValueTask<IAsset> GetPrivateAsset(string projectSlug, string path)
        => GetAssetAsync($"/projects/{projectSlug}/assets/private/{path}/");

    public ValueTask<IAsset> GetPrivateAsset(int assetId)
        => GetAssetAsync($"/assets/private/{assetId}/");

    /// <summary>
    /// Three calls in sequence: register the upload, PUT the bytes, then build the result. Only the
    /// last two sit inside the try, so a failing upload request surfaces as ApiCore's own error
    /// rather than "Failed to upload asset".
    /// </summary>
    public async ValueTask<IAsset> CreateAsset(int projectId, string path, Model.IFile file, bool isPrivate = true, bool downloadable = false)
    {
        var newUpload = await CreateAssetUploadRequest(projectId, path, isPrivate).ConfigureAwait(false);

        try
        {
            // Sends the file straight to the UploadUrl from the upload response; PutFile adds no
            // Authorization header, so that URL must accept the bytes on its own.
            await PutFile(newUpload.UploadUrl, path, file);

            return await CreateUploadedAsset(newUpload, projectId, path, file, isPrivate, downloadable);
        }
        catch (Exception e)
        {
            throw new ClientException("Failed to upload asset", e);
        }
    }

    /// <summary>
    /// The visibility flag only chooses the route. Backslashes in the path become forward slashes
    /// before sending, so "img\\logo.png" is registered as "img/logo.png".
    /// </summary>
    public ValueTask<NewAssetUploadResponse> CreateAssetUploadRequest(int projectId, string path, bool isPrivate = true)
        => Post<NewAssetUploadResponse>(isPrivate ? "/assets/private/new_upload/" : "/assets/public/new_upload/", new NewAssetUploadRequest()
        {
            path = path.Replace("\\", "/"),
            project = projectId
        });

    /// <summary>
    /// Builds the returned asset from the upload response and the local file size instead of
    /// re-reading it from the server. DownloadUrl and Url stay unset unless downloadable is true.
    /// </summary>
    private async ValueTask<Model.Asset> CreateUploadedAsset(NewAssetUploadResponse newUpload, int projectId, string path, Model.IFile file, bool isPrivate, bool downloadable)
    {
        var result = new Model.Asset()
        {
            Id = newUpload.Id,
            Path = path,
            Project = projectId,
            UploadedSize = file.Size
        };

        if (downloadable)
        {
            // Only this branch costs a second request, a GET by the new id on the same visibility
            // route, and it is used just to copy the two URLs.
            var asset = await (isPrivate ? GetPrivateAsset(newUpload.Id) : GetPublicAsset(newUpload.Id));

            result.DownloadUrl = asset.DownloadUrl;
            result.Url = asset.Url;
        }

        return result;
    }

    private async ValueTask<IAsset> GetAssetAsync(string fullPath)
        => await Get<Model.Asset>(fullPath).ConfigureAwait(false);

    /// <summary>
    /// Downloads to local folder.
    /// Checks if DownloadUrl is empty and if so, tries to get a new one
    /// Creates any necessary folders
    /// Downloads the file
    /// </summary>
    public async ValueTask<string> DownloadToLocalFolder(IAsset asset, string folder)
    {
        // An asset without a DownloadUrl is refilled in place by a lookup on the private route by
        // Id, so the caller's object is changed even when the asset is public.
        if (string.IsNullOrEmpty(asset.DownloadUrl))
            asset.Copy(await GetPrivateAsset(asset.Id));

        var assetsFolder = FileSystem.Path.GetFullPath(FileSystem.Path.Combine(folder, "Assets"));
        // Leading slashes and backslashes are trimmed so Combine does not treat the asset path as
        // rooted and discard the Assets folder. GetFullPath then collapses any ".." segments.
        var path = FileSystem.Path.GetFullPath(FileSystem.Path.Combine(assetsFolder, asset.Path.TrimStart('/', '\\')));

        // Make sure the asset stays within the Assets folder
        var relativePath = FileSystem.Path.GetRelativePath(assetsFolder, path);
        // The resolved path must stay under Assets. For example, the asset path "../x.txt"
        // resolves to folder/x.txt, whose relative path "../x.txt" starts with ".." plus a
        // separator and is rejected. A name such as "..x" passes, because no separator follows the
        // dots. IsPathRooted catches the case where GetRelativePath returns an absolute path, as
        // happens across different drive roots.
        if (relativePath == ".."
            || relativePath.StartsWith(".." + FileSystem.Path.DirectorySeparatorChar)
            || relativePath.StartsWith(".." + FileSystem.Path.AltDirectorySeparatorChar)
            || FileSystem.Path.IsPathRooted(relativePath))
            throw new InvalidOperationException($"Asset path '{asset.Path}' is outside of the Assets folder");

        // Make sure folders exist
        FileSystem.Directory.CreateDirectory(FileSystem.Path.GetDirectoryName(path));

        // Download
        return await asset.DownloadToFile(path);
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public Client(IAuthContext context, HttpMessageHandler handler = null) : base(context, handler) { }

    /// <summary>
    /// Constructor.
    /// </summary>
    public Client(Adapters.IApiAdapter adapter, IAuthContext context, HttpMessageHandler handler = null) : base(adapter, context, handler) { }

    /// <summary>
    /// Constructor allowing for dependency injection.
    /// </summary>
    public Client(Adapters.IApiAdapter adapter, IAuthContext context, IFileSystem fileSystem, HttpMessageHandler handler = null) : base(adapter, context, fileSystem, handler) { }

    /// <summary>
    /// Fetches user attached to the Authorization.
    /// </summary>
    public async ValueTask<IUser> GetUser()
        => await Get<Model.User>($"/user/").ConfigureAwait(false);

    /// <summary>
    /// Fetches a project using its slug.
    /// </summary>
    /// <param name="slug"></param>
    public async ValueTask<IProject> GetProject(string slug)
        => await Get<Model.Project>($"/projects/{slug}/").ConfigureAwait(false);

    /// <summary>
    /// Fetches raw http response
    /// </summary>
    public async ValueTask<HttpResponseMessage> GetHttpResponseMessage(string path, params (string name, string value)[] queryParams)
        => await GetResponse(path, queryParams).ConfigureAwait(false);

    /// <summary>
    /// Only non-null filters become query parameters, so calling with no arguments sends no query
    /// at all.
    /// </summary>
    public async ValueTask<ListResponse<DigitalService>> GetDigitalServices(string name = null, string project = null)
        => await Get<ListResponse<DigitalService>>(
            $"/digital-services",
            new[] { ("name", name), ("project", project) }.Where(query => query.Item2 != null).ToArray());

    /// <summary>
    /// Nullable ints are dropped when null and otherwise sent as their string form; service = 7
    /// alone gives "?service=7".
    /// </summary>
    public async ValueTask<ListResponse<DigitalServiceVersion>> GetDigitalServiceVersions(int? service = null, int? version = null)
        => await Get<ListResponse<DigitalServiceVersion>>(
            $"/digital-service-versions",
            new[] { ("service", service), ("version", version) }.Where(query => query.Item2 != null).Select(query => (query.Item1, query.Item2!.ToString())).ToArray());

    /// <summary>
    /// The x-org-slug header is added only when orgSlug is neither null nor empty; otherwise the
    /// request goes out with just the usual headers.
    /// </summary>
    public async ValueTask<EgressHTTPResponse> EgressRequest(EgressHTTPRequest request, string orgSlug)
        => await Post<EgressHTTPResponse>(
            "/services/egress/http/request",
            request,
            string.IsNullOrEmpty(orgSlug) ? [] : [("x-org-slug", orgSlug)]);

    public async ValueTask<ModelResponse> GetGraph(int modelId)
        => await Get<ModelResponse>($"/graphs/{modelId}/");

    public async ValueTask<ListResponse<Model.Api.Model>> GetModels(string name = null, string project = null)
        => await Get<ListResponse<Model.Api.Model>>(
            $"/models",
            new[] { ("name", name), ("project", project) }.Where(query => query.Item2 != null).ToArray());

    /// <summary>
    /// Each filter is boxed to object so that ints and the enum share one array. Non-null values
    /// are sent as lowercased strings, so an enum status goes out as its lowercase member name and
    /// model = 5 as "5".
    /// </summary>
    public async ValueTask<ListResponse<ModelVersion>> GetModelVersions(int? model = null, ModelStatus? status = null, int? version = null)
        => await Get<ListResponse<ModelVersion>>(
            $"/model-versions",
            new[] { ("model", (object)model), ("status", (object)status), ("version", (object)version) }.Where(query => query.Item2 != null).Select(query => (query.Item1, query.Item2!.ToString().ToLower())).ToArray());

    public async ValueTask<ModelVersion> GetModelVersion(int id)
        => await Get<ModelVersion>($"/model-versions/{id}");

    /// <summary>
    /// These JObject overloads send and return raw JSON without a typed model, and their paths
    /// carry no leading or trailing slash; the adapter's CreateEndpoint and CreatePath decide how
    /// such paths resolve.
    /// </summary>
    public ValueTask<JObject> CreateResource(string projectSlug, string resourceTypeSlug, JObject data)
        => Post($"projects/{projectSlug}/resources/{resourceTypeSlug}", data);

    public ValueTask<JObject> GetResource(string projectSlug, string resourceTypeSlug, int resourceId)
        => Get($"projects/{projectSlug}/resources/{resourceTypeSlug}/{resourceId}");

    public ValueTask<JObject> PatchResource(string projectSlug, string resourceTypeSlug, int resourceId, JObject data)
        => Patch($"projects/{projectSlug}/resources/{resourceTypeSlug}/{resourceId}", data);

    public Task DeleteResource(string projectSlug, string resourceTypeSlug, int resourceId)
        => Delete($"projects/{projectSlug}/resources/{resourceTypeSlug}/{resourceId}");

    /// <summary>
    /// Deletes through the resource's own Url instead of building a path from slugs and id.
    /// </summary>
    public Task DeleteResource<T>(T resource) where T : class, Model.Api.IRestResource
        => Delete(resource);

    public async ValueTask<IOrganization> GetOrganization(string slug)
        => await Get<Model.Organization>($"/orgs/{slug}").ConfigureAwait(false);

    /// <summary>
    /// Requests one page only, with resolve=role and the given page_size. Next and Previous are
    /// copied through so the caller can page onward.
    /// </summary>
    public async ValueTask<ResourceList<IOrganization>> GetOrganizations(int pageSize)
    {
        var list = await Get<ResourceList<Model.Organization>>(
            $"/orgs",
            ("resolve", "role"), ("page_size", pageSize.ToString()));

        // The page is deserialized as concrete Organization objects and then cast to the
        // interface, because the array type has to be rebuilt to match
        // ResourceList<IOrganization>.
        return new ResourceList<IOrganization>
        {
            Count = list.Count,
            Next = list.Next,
            Previous = list.Previous,
            Results = list.Results.Cast<IOrganization>().ToArray(),
        };
    }

    public ValueTask<ResourceType> GetResourceType(string projectSlug, string resourceTypeSlug)
        => Get<ResourceType>($"/projects/{projectSlug}/resourcetypes/{resourceTypeSlug}/");

    public ValueTask<NaiveResourceList> GetResourceList(string projectSlug, string resourceTypeSlug, params (string name, string value)[] queryParams)
        => Get<NaiveResourceList>($"projects/{projectSlug}/resources/{resourceTypeSlug}/", queryParams);

    /// <summary>
    /// T must derive from K, so a caller can post a lighter creation shape K and still get back the
    /// full resource type T.
    /// </summary>
    public ValueTask<T> CreateResource<T, K>(string projectSlug, string resourceTypeSlug, K data)
        where T : class, K, Model.Api.IRestResource
        where K : class
        => Post<T>($"projects/{projectSlug}/resources/{resourceTypeSlug}/", data);

    public ValueTask<T> GetResource<T>(string projectSlug, string resourceTypeSlug, int resourceId)
        where T : class, Model.Api.IRestResource
        => Get<T>($"projects/{projectSlug}/resources/{resourceTypeSlug}/{resourceId}");

    public ValueTask<ResourceList<T>> GetResourceList<T>(string projectSlug, string resourceTypeSlug, params (string name, string value)[] queryParams)
        where T : class, Model.Api.IRestResource
        => Get<ResourceList<T>>($"/projects/{projectSlug}/resources/{resourceTypeSlug}/", queryParams);

    public ValueTask<T> PatchResource<T, K>(string projectSlug, string resourceTypeSlug, int resourceId, K data)
        where T : class, K, Model.Api.IRestResource
        where K : class
        => Patch<T>($"projects/{projectSlug}/resources/{resourceTypeSlug}/{resourceId}/", data);

    /// <summary>
    /// Put sends the whole object to the URL stored in its Url property, so data must come from an
    /// earlier fetch that set it.
    /// </summary>
    public ValueTask<T> PutResource<T>(T data)
        where T : class, Model.Api.IRestResource
        => Put(data);

    /// <summary>
    /// Takes an absolute URL, such as a list's Next link, and uses it as given instead of passing
    /// it through the adapter's endpoint building.
    /// </summary>
    public ValueTask<NaiveResourceList> GetResourcePage(string url)
        => GetUrl<NaiveResourceList>(url);
}
