using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Eto;
using Eto.Forms;
using Eto.Headless;
using Grasshopper;
using Newtonsoft.Json.Linq;
using Quariro.Net.GH.Quariro;
using Quariro.Net.GH.Quariro.Services;
using Xunit;
using Control = Eto.Forms.Control;

namespace Quariro.Net.Tests.Jobs;

/// <summary>
/// The profile the plug-in reads while it talks to the service stand-in (stubs/server, started beside the
/// tests): a temp copy of the sample profile, named by TEST_CONFIG_PATH, so the real profile is never touched.
/// </summary>
internal sealed class ServiceProfile : IDisposable
{
    public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"caltalor-profile-{Guid.NewGuid():N}.json");

    /// <summary>The sample profile (alice-key, my-org) with this key and default organisation (null: none).</summary>
    public ServiceProfile(string apiKey = "alice-key", string defaultOrg = "my-org")
    {
        // The plug-in is loaded (PluginHost) before its services are asked for.
        RuntimeHelpers.RunClassConstructor(typeof(PluginHost).TypeHandle);
        var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!File.Exists(System.IO.Path.Combine(dir.FullName, "stubs/server/profile.sample.json"))) dir = dir.Parent;
        var profile = JObject.Parse(File.ReadAllText(System.IO.Path.Combine(dir.FullName, "stubs/server/profile.sample.json")));
        var current = profile["config"]["profiles"][0];
        current["auth"] = apiKey == null ? JValue.CreateNull() : new JObject { ["type"] = "apikey", ["value"] = apiKey };
        current["defaultOrg"] = defaultOrg;
        File.WriteAllText(Path, profile.ToString());
        Environment.SetEnvironmentVariable("TEST_CONFIG_PATH", Path);
        // The plug-in keeps its REST client until the profile's key changes (log in, log out): a new profile is such a change.
        DI.Inject<ICaltalorClientService>().ResetClient();
    }

    /// <summary>The profile as the plug-in last wrote it.</summary>
    public JToken Current => JObject.Parse(File.ReadAllText(Path))["config"]["profiles"][0];

    public void Dispose() => File.Delete(Path);
}

/// <summary>The user at the editor: the Caltalor menu's items, and the modal dialogs they open (headless Eto hook).</summary>
internal static class User
{
    /// <summary>The Caltalor menu's item at this path ("Special folders", "Assets folder").</summary>
    public static ToolStripMenuItem Menu(params string[] path)
    {
        RuntimeHelpers.RunClassConstructor(typeof(PluginHost).TypeHandle);
        var menus = (Instances.DocumentEditor ?? Instances.CreateEditor()).MainMenuStrip.Items;
        // When another test made the editor before the plug-in was loaded, a new editor's canvas gets the plug-in's menu.
        if (!menus.OfType<ToolStripMenuItem>().Any(i => i.Text == "Caltalor"))
            menus = Instances.CreateEditor().MainMenuStrip.Items;
        // Each load of the plug-in adds its menu to each new canvas: the last one is the loaded plug-in's.
        var item = menus.OfType<ToolStripMenuItem>().Last(i => i.Text == "Caltalor");
        foreach (var name in path) item = item.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == name);
        return item;
    }

    /// <summary>
    /// Does what opens a modal dialog, then plays the user in it (fills it, presses its buttons, closes it) and
    /// returns once that is done; what the user found wrong fails the test. The plug-in's awaits resume on the thread
    /// pool: the test's thread runs no message loop for the editor (WinForms' context posts to the thread that first
    /// made a control, which may be another test's).
    /// </summary>
    public static void InDialog(Action open, Action<Widget> play)
    {
        var context = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(null);
        var played = new TaskCompletionSource<bool>();
        HeadlessPlatform.ModalShowing = dialog =>
        {
            try
            {
                play(dialog);
                played.TrySetResult(true);
            }
            catch (Exception e)
            {
                played.TrySetException(e);
                (dialog as Window)?.Close();
            }
        };
        try
        {
            open();
            Sees(() => played.Task.IsCompleted, "the dialog");
            played.Task.GetAwaiter().GetResult();
        }
        finally
        {
            HeadlessPlatform.ModalShowing = null;
            SynchronizationContext.SetSynchronizationContext(context);
        }
    }

    /// <summary>
    /// Waits (up to 20 s) for what the service's answer brings about. Until then, a look that fails is a look too soon:
    /// the answer's bindings update one by one on the thread pool, and the profile may be half written.
    /// </summary>
    public static void Sees(Func<bool> condition, string what)
    {
        var until = DateTime.UtcNow.AddSeconds(20);
        while (true)
        {
            try
            {
                if (condition()) return;
            }
            catch (Exception) when (DateTime.UtcNow < until)
            {
            }
            Assert.True(DateTime.UtcNow < until, "the user never saw " + what);
            Thread.Sleep(20);
        }
    }

    /// <summary>A control of the dialog: the first of its kind that matches.</summary>
    public static T Find<T>(this Widget dialog, Func<T, bool> match = null) where T : Control
        => ((Container)dialog).Children.OfType<T>().First(match ?? (_ => true));

    /// <summary>Whether the control and every container around it are shown.</summary>
    public static bool IsSeen(this Control control) => control.Visible && (control.Parent == null || control.Parent.IsSeen());
}
