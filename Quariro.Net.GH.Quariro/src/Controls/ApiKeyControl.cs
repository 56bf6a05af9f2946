/*
 * Builds the login panel as an Eto dynamic layout whose controls bind to an IApiKeyViewModel
 * through their data context, so the caller must set that view model as the data context before
 * the bindings show values or run the login command. Rows go, top to bottom: the bold heading, the
 * key text box, the red error label, the busy spinner with its label, help text, a link row built
 * by the injected link row control, and finally the login button.
 */
using System.Linq.Expressions;
using Quariro.Net.Abstractions.EtoWrappers;
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;
using Quariro.Net.Abstractions.EtoWrappers.EtoForms;
using Quariro.Net.Model.Services;

namespace Quariro.Net.GH.Quariro.Controls;

public class ApiKeyControl : IApiKeyControl
{
    private readonly IEto _eto;
    private readonly ILinkRowControl _linkRowControl;

    public ApiKeyControl(IEto eto, ILinkRowControl linkRow)
    {
        _eto = eto;
        _linkRowControl = linkRow;
    }

    public IControl CreateControl()
    {
        var layout = _eto.Forms.DynamicLayout();
        layout.DefaultSpacing = _eto.Drawing.Size(12, 12);

        var label = _eto.Forms.Label("Caltalor API Key");
        label.Font = _eto.Drawing.Font(SystemFont.Bold);

        var textBox = _eto.Forms.TextBox();
        textBox.PlaceholderText = "Please provide a value";
        textBox.BindEnabledDataContext((IApiKeyViewModel vm) => vm.IsEnabled);
        textBox.BindTextDataContext((IApiKeyViewModel vm) => vm.ApiKey);

        var spinner = _eto.Forms.Spinner();
        spinner.Size = _eto.Drawing.Size(22, 22);
        // Both visibility and Enabled follow IsBusy, so the spinner only shows and animates while
        // the view model reports work in progress, and the label beside it follows the same flag.
        spinner.BindVisibleDataContext((IApiKeyViewModel vm) => vm.IsBusy);
        spinner.BindEnabledDataContext((IApiKeyViewModel vm) => vm.IsBusy);

        var spinnerLabel = _eto.Forms.Label("Loading..");
        spinnerLabel.BindVisibleDataContext((IApiKeyViewModel vm) => vm.IsBusy);

        var errorLabel = _eto.Forms.Label();
        errorLabel.TextColor = _eto.Drawing.Color("red");
        errorLabel.BindVisibleDataContext((IApiKeyViewModel vm) => vm.ShowError);
        errorLabel.BindTextDataContext((IApiKeyViewModel vm) => vm.ErrorText);

        var button = _eto.Forms.Button();
        button.Text = "Log in";
        button.BindCommandDataContext((IApiKeyViewModel vm) => vm.Login);

        layout.AddSeparateRow(label);
        layout.AddSeparateRow(textBox);
        layout.AddSeparateRow(errorLabel);
        layout.AddSeparateRow(spinner, spinnerLabel);

        layout.AddSeparateRow(_eto.Forms.Label("Don't know your API key?"));
        layout.AddSeparateRow(_linkRowControl.CreateControl("You can create one on your ", "Caltalor profile",
            "https://app.product.example/manage/my-profile", " page."));

        // The null cell ahead of the button acts as a stretching spacer in Eto, which pushes the
        // button to the right end of its row.
        layout.AddSeparateRow(null, button);

        return layout;
    }
}
