/*
 * Builds the organisation picker section of the profile dialog. It holds a bold heading, an
 * explanatory line, a dropdown bound to the surrounding view model, and a link row.
 */
using Quariro.Net.Abstractions.EtoWrappers;
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;
using Quariro.Net.Abstractions.EtoWrappers.EtoForms;

namespace Quariro.Net.GH.Quariro.Controls;

public interface IOrganizationControl
{
    IControl CreateControl();
}

public class OrganizationControl : IOrganizationControl
{
    private readonly IEto _eto;
    private readonly ILinkRowControl _linkRowControl;

    public OrganizationControl(IEto eto, ILinkRowControl linkRow)
    {
        _eto = eto;
        _linkRowControl = linkRow;
    }

    public IControl CreateControl()
    {
        var layout = _eto.Forms.DynamicLayout();
        layout.DefaultSpacing = _eto.Drawing.Size(12, 12);

        var labelPanel = _eto.Forms.Label("Current organization");
        labelPanel.Font = _eto.Drawing.Font(SystemFont.Bold);

        var dropDown = _eto.Forms.DropDown();
        // These bindings resolve against the DataContext inherited from the dialog, typed as
        // IOrganizationViewModel. The list is enabled only while logged in, and the selected key
        // is tied to CurrentOrg, whose setter persists the choice.
        dropDown.BindEnabledDataContext((IOrganizationViewModel vm) => vm.IsLoggedIn);
        dropDown.BindDataStoreDataContext((IOrganizationViewModel vm) => vm.UserOrganizations);
        dropDown.BindSelectedKeyBindingDataContext((IOrganizationViewModel vm) => vm.CurrentOrg);

        layout.AddSeparateRow(labelPanel);
        layout.AddSeparateRow(_eto.Forms.Label("Some Caltalor components require an organisation to be set for billing purposes."));
        layout.AddSeparateRow(dropDown);
        // The link row takes leading text, the link label, the target and trailing text as
        // separate parts.
        layout.AddSeparateRow(_linkRowControl.CreateControl("You can create a new organisation in the ", "Studio", "https://app.caltalor.example/manage/my-organisations", "."));

        return layout;
    }
}
