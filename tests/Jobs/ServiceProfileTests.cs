/*
 * Drives the plug-in's menu. The Profile dialog is played through the headless Eto hook by typing
 * a key, clicking buttons and waiting with User.Sees for asynchronous replies. The profile file
 * behind a ServiceProfile scope is read to check what was saved. Documentation and the special
 * folders are checked through what Eto's Application.Open recorded, and About through the dialog's
 * fields.
 */
using Eto.Forms;
using Eto.Headless;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Quariro.Net.Tests.Jobs;

/// <summary>
/// The Caltalor menu against the service stand-in: the Profile dialog, played as a user plays it (types, clicks) through
/// the headless Eto hook; Documentation and Special folders open through Eto's Application.Open; About.
/// </summary>
public class ServiceProfileTests
{
    [Fact]
    public void Profile_LogsInWithAKey_ShowsTheUser_SavesTheChosenOrganisation_AndLogsOut()
    {
        // Starts logged out with no organisation, so the dialog first shows the key box and hides
        // Log out.
        using var profile = new ServiceProfile(apiKey: null, defaultOrg: null);
        User.InDialog(() => User.Menu("Profile").PerformClick(), dialog =>
        {
            var key = dialog.Find<TextBox>();
            var logOut = dialog.Find<Button>(b => b.Text == "Log out");
            Assert.True(key.IsSeen());
            Assert.False(logOut.IsSeen());

            key.Text = "alice-key";
            HeadlessPlatform.Click(dialog.Find<Button>(b => b.Text == "Log in"));
            // The login is asynchronous, so the test waits until Log out and the user's e-mail
            // appear.
            User.Sees(() => logOut.IsSeen() && dialog.Find<Label>(l => l.Text == "alice@example.com").IsSeen(), "the user's e-mail");
            Assert.False(key.IsSeen());

            // Only the organisations where alice has a role (my-org; not other-org), after the placeholder.
            var orgs = dialog.Find<DropDown>();
            // Two entries are expected: the placeholder and the one organisation where the user
            // has a role.
            User.Sees(() => orgs.DataStore.Count() == 2, "her organisations");
            Assert.Equal("alice-key", (string)profile.Current["auth"]["value"]);
            Assert.Equal(new[] { "-- Please choose an organisation --", "My Org (my-org)" }, orgs.DataStore.Select(orgs.ItemTextBinding.GetValue));
            // She chooses once the login has settled ("Loading.." gone).
            User.Sees(() => !dialog.Find<Label>(l => l.Text == "Loading..").Visible, "the login settle");
            orgs.SelectedIndex = 1;
            // Choosing the entry writes its slug as defaultOrg; the save is awaited as well.
            User.Sees(() => (string)profile.Current["defaultOrg"] == "my-org", "her choice saved");

            HeadlessPlatform.Click(logOut);
            // Logging out writes a JSON null for auth and brings the key box back.
            Assert.Equal(JTokenType.Null, profile.Current["auth"].Type);
            Assert.True(key.IsSeen());
            Assert.False(logOut.IsSeen());
            HeadlessPlatform.Click(dialog.Find<Button>(b => b.Text == "Close"));
        });
    }

    [Fact]
    public void Profile_ARefusedKey_ShowsTheError_AndSavesNothing()
    {
        using var profile = new ServiceProfile(apiKey: null, defaultOrg: null);
        // The file's text before the dialog, compared afterwards to show the refused key wrote
        // nothing.
        var before = File.ReadAllText(profile.Path);
        User.InDialog(() => User.Menu("Profile").PerformClick(), dialog =>
        {
            dialog.Find<TextBox>().Text = "no-such-key";
            HeadlessPlatform.Click(dialog.Find<Button>(b => b.Text == "Log in"));
            User.Sees(() => dialog.Find<Label>(l => l.TextColor == Eto.Drawing.Colors.Red).IsSeen(), "the error");
            var error = dialog.Find<Label>(l => l.TextColor == Eto.Drawing.Colors.Red);
            // The message carries the failed GET and the service's reason.
            Assert.StartsWith("Failed to login due to: GET /user/ returned Unauthorized", error.Text);
            Assert.Contains("Invalid API key", error.Text);
            Assert.False(dialog.Find<Button>(b => b.Text == "Log out").IsSeen());
            HeadlessPlatform.Click(dialog.Find<Button>(b => b.Text == "Close"));
        });
        Assert.Equal(before, File.ReadAllText(profile.Path));
    }

    [Fact]
    public void Documentation_AndSpecialFolders_OpenTheirAddressOrFolder_AboutShowsThePlugin()
    {
        var appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        // Cleared so only the three clicks below are recorded, in order.
        HeadlessPlatform.Opened.Clear();
        User.Menu("Documentation").PerformClick();
        User.Menu("Special folders", "Assets folder").PerformClick();
        User.Menu("Special folders", "Logging folder").PerformClick();
        Assert.Equal(new[] { "https://docs.caltalor.example", Path.Combine(appData, "Caltalor", "Assets"), Path.Combine(appData, "Caltalor", "Logs") }, HeadlessPlatform.Opened);

        User.InDialog(() => User.Menu("About").PerformClick(), dialog =>
        {
            var about = Assert.IsType<AboutDialog>(dialog);
            Assert.Equal("Caltalor", about.ProgramName);
            // The dialog's version must match the plug-in assembly's version.
            Assert.Equal(typeof(Quariro.Net.GH.Quariro.PluginPriority).Assembly.GetName().Version.ToString(), about.Version);
            Assert.NotNull(about.Logo);
        });
    }
}
