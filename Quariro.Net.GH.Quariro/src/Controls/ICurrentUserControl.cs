/*
 * Declares a control that builds the current-user UI element, and a view model exposing the user's
 * email and a logout command.
 */
using System.Windows.Input;

using global::Quariro.Net.Abstractions.EtoWrappers.EtoForms;

namespace Quariro.Net.GH.Quariro.Controls
{
    public interface ICurrentUserControl
    {
        IControl CreateControl();
    }

    public interface ICurrentUserViewModel
    {
        string UserEmail { get; }

        ICommand Logout { get; }
    }
}
