/*
 * Holds the profile dialog's state and logs users in and out through the API client service,
 * keeping the config profile in step. LoadUser reads the saved organisation and the current user.
 * DoLogin checks a typed key by fetching the user before saving it, and DoLogout clears the saved
 * key and the client. Each path rebuilds or clears the organisation list. Changes reach the UI
 * through the base DetectChanges, which announces every interface property at once.
 */
using log4net;
using Microsoft.Extensions.DependencyInjection;
using Quariro.Net.Api;
using Quariro.Net.GH.Quariro.Services;
using Quariro.Net.Model;
using Quariro.Net.Model.Api;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Quariro.Net.GH.Quariro.Controls;

public class ProfileViewModel : ViewModel, IProfileViewModel
{
    private readonly ICaltalorClientService _clientService;
    private readonly ICaltalorConfigService _configService;
    private readonly ICommand _login;
    private readonly ICommand _logout;
    private readonly ObservableCollection<IOrgListItem> _organizations; // Store organizations

    private IUser _user;
    private IUser User { set => SetField(ref _user, value); }

    private string _errorText = "";
    private string _apiKey = "";
    private string _orgSlug = "";


    public string ApiKey { get => _apiKey; set => SetField(ref _apiKey, value); }
    /// <summary>
    /// Every set writes the slug to the config profile, even when the value is unchanged.
    /// </summary>
    public string CurrentOrg { get => _orgSlug; set { SetField(ref _orgSlug, value); _configService.UpdateCurrentProfile(_orgSlug); } }
    public string ErrorText { get => _errorText; private set => SetField(ref _errorText, value); }
    public bool IsLoggedIn => _user != null;
    public bool IsNotLoggedIn => !IsLoggedIn;
    public string UserEmail => _user?.Email;
    /// <summary>
    /// The view model counts as busy while the login command cannot execute. The CanExecuteChanged
    /// hook in the constructor re-announces all properties, so IsEnabled and ShowError follow.
    /// </summary>
    public bool IsBusy => !Login.CanExecute(null);
    public bool IsEnabled => !IsBusy;
    public bool ShowError => IsEnabled && !string.IsNullOrEmpty(ErrorText);
    public ICommand Login => _login;
    public ICommand Logout => _logout;
    public ObservableCollection<IOrgListItem> UserOrganizations => _organizations;

    public ProfileViewModel(ICaltalorClientService clientService, ICaltalorConfigService configService)
        : this(clientService, configService, new (fn => new AsyncCommand(fn)), new (fn => new Command(fn)))
    {
    }

    public ProfileViewModel(
        ICaltalorClientService clientService,
        ICaltalorConfigService configService,
        AsyncCommandFactory asyncCommandFactory,
        CommandFactory commandFactory)
    {
        _clientService = clientService;
        _configService = configService;
        _login = asyncCommandFactory(DoLogin);
        _login.CanExecuteChanged += (s, e) => DetectChanges();
        _logout = commandFactory(DoLogout);
        _organizations = new ObservableCollection<IOrgListItem>();  // Initialize the collection
    }

    public async Task LoadUser()
    {
        try
        {
            // These fields are assigned directly. The finally block announces all properties once
            // loading ends, whether or not it failed.
            _orgSlug = _configService.GetCurrentProfile().DefaultOrg;
            _user = await _clientService.GetClient().GetUser();

            // Load organizations after setting user
            await RebuildOrganizations();
        }
        catch (Exception ex)
        {
            logger.Info("Unable to load user for profile view", ex);
        }
        finally
        {
            DetectChanges();
        }
    }

    private void DoLogout(object sender, EventArgs a)
    {
        // These fields are written without notification. Listeners hear of the reset through the
        // DetectChanges raised when User changes.
        _apiKey = "";
        _errorText = "";
        _configService.UpdateCurrentProfile((CaltalorAuth)null);
        _clientService.ResetClient();
        ClearOrganizations();
        User = null;
        logger.Debug("Logged out user");
    }

    private async Task DoLogin()
    {
        if (string.IsNullOrEmpty(ApiKey))
        {
            ErrorText = "Please provide an API key";

            return;
        }

        _errorText = "";

        try
        {
            var profile = _configService.GetCurrentProfile();
            // The user is fetched with a client built from the typed key and the profile's
            // environment, so an invalid key throws here before anything is saved. Only after
            // success is the key stored and the shared client reset.
            User = await _clientService.CreateClient(new AuthContext { Environment = profile.AsAuthEnvironment(), Token = ApiKey }).GetUser();
            _configService.UpdateCurrentProfile(new CaltalorAuth { Value = ApiKey });
            _clientService.ResetClient();

            // Rebuild organizations after login
            await RebuildOrganizations();
        }
        catch (Exception ex)
        {
            logger.Info("User login failed", ex);

            ErrorText = $"Failed to login due to: {ex.Message}";
        }
    }

    private async Task RebuildOrganizations()
    {
        ClearOrganizations();

        if (IsLoggedIn)
        {
            var resultList = await _clientService.GetClient().GetOrganizations(100);
            logger.Debug($"Retrieved {resultList.Count} organizations");

            // Fetch the list of organizations
            foreach (var org in resultList.Results.Where(org => org.Role != null).OrderBy(org => org.Name))
            {
                _organizations.Add(OrgListItem.FromOrganization(org));
            }
        }
    }

    /// <summary>
    /// This leaves only the placeholder entry with a null Key, so the list is never empty.
    /// </summary>
    private void ClearOrganizations()
    {
        _organizations.Clear();
        _organizations.Add(new OrgListItem()
        {
            Key = null,
            Text = "-- Please choose an organisation --",
        });
    }

    private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
}
