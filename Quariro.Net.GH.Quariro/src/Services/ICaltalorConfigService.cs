/*
 * Declares access to the current profile, which can be read or updated with new auth data or a
 * default organization.
 */
using global::Quariro.Net.Api;
using global::Quariro.Net.Api.Abstractions;
using global::Quariro.Net.Model;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quariro.Net.GH.Quariro.Services
{
    public interface ICaltalorConfigService
    {
        CaltalorProfile GetCurrentProfile();

        void UpdateCurrentProfile(CaltalorAuth auth);

        void UpdateCurrentProfile(string defaultOrg);
    }

    /// <summary>
    /// Json.NET writes these enums by member name, so the lowercase names such as "stg" or "apikey"
    /// appear as-is in JSON.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum CaltalorTarget
    {
        prod,
        stg,
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum CaltalorAuthType
    {
        apikey,
    }
}
