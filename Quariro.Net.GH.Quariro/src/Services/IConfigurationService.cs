/*
 * Contract for reading the Caltalor user profile and the auth context built from it.
 */
using Quariro.Net.Model;

namespace Quariro.Net.GH.Quariro.Services
{
    public interface IConfigurationService
    {
        IAuthContext    GetAuthContext();
        CaltalorProfile GetCaltalorProfile(bool throwIfMissingDefaultOrg = false);
    }
}
