/*
 * Declares the organization selection model: list items pair a key with display text, and the view
 * model holds the current organization, login state and an observable list of the user's
 * organizations.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

using global::Quariro.Net.Abstractions.EtoWrappers.EtoForms;

namespace Quariro.Net.GH.Quariro.Controls
{
    public delegate ICommand AsyncCommandFactory(Func<Task> execute);

    public interface IOrgListItem
    {
        string Key { get; set; }

        string Text { get; set; }
    }

    public interface IOrganizationViewModel
    {
        string CurrentOrg { get; set; }

        bool IsLoggedIn { get; }

        ObservableCollection<IOrgListItem> UserOrganizations { get; }
    }
}
