/*
 * Merges the user, API key and organization view models, adding a not-logged-in flag and
 * asynchronous user loading.
 */
using System.Threading.Tasks;

using global::Quariro.Net.GH.Quariro.Services;

namespace Quariro.Net.GH.Quariro.Controls
{
    public interface IProfileViewModel : ICurrentUserViewModel, IApiKeyViewModel, IOrganizationViewModel
    {
        bool IsNotLoggedIn { get; }

        Task LoadUser();
    }
}
