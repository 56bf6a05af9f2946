/*
 * Runs Create Asset and Download asset against the service configured by a ServiceProfile scope: a
 * file is created locally, stored as an asset, then downloaded into the local assets folder. A
 * second test checks the error reported for a project the service doesn't know.
 */
using Quariro.Net.GH.Types;
using Xunit;

namespace Quariro.Net.Tests.Jobs;

/// <summary>Create Asset and Download asset against the service stand-in.</summary>
public class ServiceAssetTests
{
    [Fact]
    public void CreateAsset_StoresTheFile_DownloadAssetWritesItUnderTheAssetsFolder()
    {
        var file = PluginHost.Create("Create File").Set("Content", "Hello from a test").Set("Encoding", 0);
        var create = PluginHost.Create("Create Asset").Wire("File", file).Set("Path", "notes/hello.txt").Set("Project", "demo")
            .Set("IsPrivate", true).Set("Randomize", true);
        var download = PluginHost.Create("Download asset").Wire("Asset", create);
        // The profile is in place before solving, since the components reach the service during
        // the solution.
        using var profile = new ServiceProfile();
        PluginHost.Solve(file, create, download);

        Assert.Empty(create.Errors());
        var asset = Assert.IsType<AssetGoo>(create.Item()).Value;
        Assert.Equal(12, asset.Project);
        // Randomize puts a 36-character id before the given path.
        Assert.Matches("^[0-9a-f-]{36}/notes/hello.txt$", asset.Path);
        Assert.StartsWith("http://127.0.0.1:3030/assets/private/", asset.Url);

        Assert.Empty(download.Errors());
        var local = download.Item().ToString();
        var assets = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Caltalor", "Assets");
        try
        {
            Assert.Equal(Path.Combine(assets, asset.Path), local);
            Assert.Equal("Hello from a test", File.ReadAllText(local));
        }
        finally
        {
            // With local at assets/<id>/notes/hello.txt, two GetDirectoryName calls give
            // assets/<id>, so only this run's folder is removed.
            Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(local)), true);
        }
    }

    [Fact]
    public void CreateAsset_ReportsAnUnknownProject()
    {
        var file = PluginHost.Create("Create File").Set("Content", "Hello").Set("Encoding", 0);
        var create = PluginHost.Create("Create Asset").Wire("File", file).Set("Path", "hello.txt").Set("Project", "no-such-project");
        using var profile = new ServiceProfile();
        PluginHost.Solve(file, create);

        Assert.Null(create.Item());
        Assert.StartsWith("GET /projects/no-such-project/ returned NotFound", Assert.Single(create.Errors()));
    }
}
