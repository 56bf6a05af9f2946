/*
 * Shows the modal profile dialog. It first loads the current user into the view model, then lays
 * out the API key, current user and organisation panels plus a close button, all bound through the
 * dialog's DataContext.
 */
using Quariro.Net.Abstractions.EtoWrappers;
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;
using Quariro.Net.Abstractions.EtoWrappers.EtoForms;
using System.Threading.Tasks;

namespace Quariro.Net.GH.Quariro.Controls;

public class ProfileDialog : IProfileDialog
{
    private readonly IEto _eto;
    private readonly IProfileViewModel _profileViewModel;
    private readonly IApiKeyControl _apiKeyControl;
    private readonly ICurrentUserControl _currentUserControl;
    private readonly IOrganizationControl _organizationControl;

    public ProfileDialog(IEto eto, IProfileViewModel viewModel, IApiKeyControl apiKeyControl, ICurrentUserControl currentUserControl, IOrganizationControl organizationControl)
    {
        _eto = eto;
        _profileViewModel = viewModel;
        _apiKeyControl = apiKeyControl;
        _currentUserControl = currentUserControl;
        _organizationControl = organizationControl;
    }

    public async Task Show(IControl owner)
    {
        // Loading before the dialog is built means the bindings see the login state and
        // organisation list on first display. LoadUser swallows its own failures, which leaves the
        // user shown as logged out.
        await _profileViewModel.LoadUser();

        var dialog = _eto.Forms.Dialog<bool>();
        dialog.Title = "Caltalor profile";
        dialog.Width = 400;
        dialog.AutoSize = true;
        dialog.Padding = _eto.Drawing.Padding(20);
        dialog.DataContext = _profileViewModel;
        dialog.Icon = _eto.Drawing.Icon(Properties.Resources.CaltalorIcon);
        dialog.AbortButton = _eto.Forms.Button();
        dialog.AbortButton.Text = "Close";
        dialog.AbortButton.Click += (s, a) =>
        {
            dialog.Close(false);
        };

        var layout = _eto.Forms.DynamicLayout();
        layout.DefaultSpacing = _eto.Drawing.Size(12, 12);

        var apiKeyPanel = _apiKeyControl.CreateControl();
        // Exactly one of the API key panel and the current user panel is visible, switching on
        // IsNotLoggedIn and IsLoggedIn as the view model changes.
        apiKeyPanel.BindVisibleDataContext((IProfileViewModel vm) => vm.IsNotLoggedIn);
        var currentUserPanel = _currentUserControl.CreateControl();
        currentUserPanel.BindVisibleDataContext((IProfileViewModel vm) => vm.IsLoggedIn);
        var organizationPanel = _organizationControl.CreateControl();

        layout.AddSeparateRow(apiKeyPanel);
        layout.AddSeparateRow(currentUserPanel);
        layout.AddSeparateRow(organizationPanel);
        // The null cell takes the free space, so the close button sits at the end of the row.
        layout.AddSeparateRow(null, dialog.AbortButton);

        dialog.Content = layout;

        dialog.ShowModal(owner);
    }
}
