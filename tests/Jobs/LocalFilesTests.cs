/*
 * Checks the Create File and Local Path components end to end: each builds components by name
 * through PluginHost, types values into their inputs, solves them in a document and reads the
 * single output item or the runtime errors. The path test needs a real folder and a saved
 * document, so it builds a temporary tree and removes it in a finally block.
 */
using System.Text;
using Grasshopper.Kernel;
using Quariro.Net.GH.Types;
using Xunit;

namespace Quariro.Net.Tests.Jobs;

/// <summary>The local Files components: Create File and Local Path.</summary>
public class LocalFilesTests
{
    [Fact]
    public void CreateFile_EncodesTheContentAsTheEncodingSays()
    {
        // Encoding 0 gives UTF-8, 1 gives ASCII and 2 reads Content as Base64, as the assertions
        // below show.
        var utf8 = PluginHost.Create("Create File").Set("Content", "héllo").Set("Encoding", 0);
        var ascii = PluginHost.Create("Create File").Set("Content", "héllo").Set("Encoding", 1);
        var base64 = PluginHost.Create("Create File").Set("Content", "aGVsbG8=").Set("Encoding", 2);
        PluginHost.Solve(utf8, ascii, base64);

        var file = Assert.IsType<FileGoo>(utf8.Item()).Value;
        Assert.Equal(Encoding.UTF8.GetBytes("héllo"), file.Data);
        // é takes two bytes in UTF-8, so the five characters of "héllo" make 6 bytes.
        Assert.Equal(6, file.Size);
        // ASCII has no é, and the .NET ASCII encoder puts '?' in its place.
        Assert.Equal("h?llo", Encoding.ASCII.GetString(Assert.IsType<FileGoo>(ascii.Item()).Value.Data));
        Assert.Equal("hello", Encoding.ASCII.GetString(Assert.IsType<FileGoo>(base64.Item()).Value.Data));
    }

    [Fact]
    public void LocalPath_ResolvesAgainstTheSavedDocumentsFolder_AndReportsAMissingFile()
    {
        var folder = Path.Combine(Path.GetTempPath(), "caltalor-local-path-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "data"));
        File.WriteAllText(Path.Combine(folder, "data", "beam.json"), "{}");
        try
        {
            var found = PluginHost.Create("Local Path").Set("Path", "data/beam.json");
            var missing = PluginHost.Create("Local Path").Set("Path", "data/column.json");
            var doc = PluginHost.Place(found, missing);
            // Solving happens only after the save, so the document has a file location for the
            // relative paths to resolve against.
            Assert.True(new GH_DocumentIO(doc).SaveQuiet(Path.Combine(folder, "model.gh")));
            doc.NewSolution(false);

            Assert.Equal(Path.Combine(folder, "data/beam.json"), found.Item().ToString());
            // Item demands exactly one entry, so the missing file leaves a single null item rather
            // than an empty output.
            Assert.Null(missing.Item());
            Assert.Equal($"Path {Path.Combine(folder, "data/column.json")} does not exist!", Assert.Single(missing.Errors()));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
