using Quariro.Net.Model;
using Quariro.Net.Model.Api;

namespace Quariro.Net.Api;

/// <summary>
/// Asset client for fetching Assets
/// </summary>
public interface IAssetClient
{
    /// <summary>
    /// Fetches a private asset with the given <paramref name="projectSlug"/> and <paramref name="path"/>.
    /// </summary>
    /// <returns>An <see cref="IAsset"/> with the specified path.</returns>
    ValueTask<IAsset> GetPrivateAsset(string projectSlug, string path);

    /// <summary>
    /// Fetches a private asset with the given <paramref name="assetId"/>.
    /// </summary>
    /// <returns>An <see cref="IAsset"/> with the specified id.</returns>
    ValueTask<IAsset> GetPrivateAsset(int assetId);

    /// <summary>
    /// Fetches a public asset with the given <paramref name="projectSlug"/> and <paramref name="path"/>.
    /// </summary>
    /// <returns>An <see cref="IAsset"/> with the specified path.</returns>
    ValueTask<IAsset> GetPublicAsset(string projectSlug, string path);

    /// <summary>
    /// Fetches a public asset with the given <paramref name="assetId"/>.
    /// </summary>
    /// <returns>An <see cref="IAsset"/> with the specified id.</returns>
    ValueTask<IAsset> GetPublicAsset(int assetId);

    /// <summary>
    /// Creates and uploads an asset and associates it to a project at the given <paramref name="path"/>
    /// </summary>
    ValueTask<IAsset> CreateAsset(int projectId, string path, Model.IFile file, bool isPrivate = true, bool downloadable = false);

    /// <summary>
    /// Creates an asset upload request based on the given <paramref name="projectId"/> and <paramref name="path"/>.
    /// </summary>
    /// <returns>An <see cref="NewAssetUploadResponse"/> response.</returns>
    ValueTask<NewAssetUploadResponse> CreateAssetUploadRequest(int projectId, string path, bool isPrivate = true);

    /// <summary>
    /// Downloads the asset into the Assets subfolder of <paramref name="folder"/>.
    /// </summary>
    /// <returns>The file path as <see cref="string"/>.</returns>
    ValueTask<string> DownloadToLocalFolder(IAsset asset, string folder);
}
