/*
 * Builds the logged-in panel as an Eto dynamic layout whose controls bind to an
 * ICurrentUserViewModel through the data context. The first row shows a bold heading with the
 * bound UserEmail beside it, and the next row holds a Log out button bound to the view model's
 * Logout command.
 */
using System.Linq.Expressions;
using Quariro.Net.Abstractions.EtoWrappers;
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;
using Quariro.Net.Abstractions.EtoWrappers.EtoForms;
using Quariro.Net.Model.Services;

namespace Quariro.Net.GH.Quariro.Controls;

public class CurrentUserControl : ICurrentUserControl
{
    private readonly IEto _eto;

    public CurrentUserControl(IEto eto)
    {
        _eto = eto;
    }

    public IControl CreateControl()
    {
        var layout = _eto.Forms.DynamicLayout();
        layout.DefaultSpacing = _eto.Drawing.Size(12, 12);

        var email = _eto.Forms.Label();
        email.BindTextDataContext((ICurrentUserViewModel vm) => vm.UserEmail);

        var button = _eto.Forms.Button();
        button.Text = "Log out";
        button.BindCommandDataContext((ICurrentUserViewModel vm) => vm.Logout);

        var label = _eto.Forms.Label("You are logged in as: ");
        label.Font = _eto.Drawing.Font(SystemFont.Bold);
        layout.AddSeparateRow(label, email);
        layout.AddSeparateRow(null, button);
        return layout;
    }
}
