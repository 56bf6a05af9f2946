/*
 * JSON-mapped list of saved profiles plus the alias of the current one; currentProfile must appear
 * but may be null, and profiles must appear.
 */
using System;
using System.Linq;
using log4net;
using Newtonsoft.Json;

namespace Quariro.Net.GH.Quariro.Services;

public class CaltalorConfig
{
    [JsonProperty("currentProfile", Required = Required.AllowNull)]
    public string? CurrentProfile { get; set; }

    [JsonProperty("profiles", Required = Required.Always)]
    public CaltalorProfile[] Profiles { get; set; } = Array.Empty<CaltalorProfile>();

    public void SetCurrentProfile(CaltalorProfile profile)
    {
        CurrentProfile = profile.Alias;
        // Puts the profile first and drops any others with its alias; for example, [a, default, b]
        // with default set becomes [default, a, b].
        Profiles = new[] { profile }.Concat(Profiles.Where(p => p.Alias != profile.Alias)).ToArray();
    }

    public CaltalorProfile? GetCurrentProfile()
    {
        return Profiles.FirstOrDefault(d => d.Alias == CurrentProfile);
    }
}
