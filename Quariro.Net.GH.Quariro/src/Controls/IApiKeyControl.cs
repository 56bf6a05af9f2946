/*
 * Declares the API key login surface: a control that builds its UI element, and a view model
 * exposing key text, status flags, error text and a login command.
 */
using System;
using System.Windows.Input;

using global::Quariro.Net.Abstractions.EtoWrappers.EtoForms;

namespace Quariro.Net.GH.Quariro.Controls
{
    public interface IApiKeyControl
    {
        IControl CreateControl();
    }

    public delegate ICommand CommandFactory(EventHandler<EventArgs> execute);

    public interface IApiKeyViewModel
    {
        string ApiKey { get; set; }

        bool IsBusy { get; }

        bool IsEnabled { get; }

        bool ShowError { get; }

        string ErrorText { get; }

        ICommand Login { get; }
    }
}
