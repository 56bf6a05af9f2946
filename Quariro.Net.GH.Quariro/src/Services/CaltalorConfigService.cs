/*
 * Reads and updates the user's profile settings, stored as indented JSON in a config.json under a
 * dot folder in the home directory, or at a test path when one is set. Each update reads the whole
 * file, changes the current profile, makes it current and first in the list, and writes the whole
 * file back. A missing, empty or unparsable file yields a fresh in-memory version 1 config, and
 * the file is only created by the next update.
 */
using System;
using System.IO.Abstractions;
using System.Reflection;
using log4net;
using Newtonsoft.Json;
using ISystem = Quariro.Net.Abstractions.ISystem;

namespace Quariro.Net.GH.Quariro.Services;

public class CaltalorConfigService : ICaltalorConfigService
{
    private static readonly ILog logger =
        LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IFileSystem _fileSystem;

    private readonly ISystem _system;

    public CaltalorConfigService(IFileSystem fileSystem, ISystem system)
    {
        _fileSystem = fileSystem;
        _system = system;
    }

    public CaltalorProfile GetCurrentProfile()
    {
        return GetCurrentProfileOrDefault(ReadCaltalorConfig());
    }

    public void UpdateCurrentProfile(CaltalorAuth auth)
    {
        var config = ReadCaltalorConfig();
        // With no matching profile, a new one aliased "default" is used, so a first login on an
        // empty config writes a default profile and selects it.
        var profile = GetCurrentProfileOrDefault(config);
        profile.Auth = auth;
        // Config is never null here, because a missing, empty or unparsable file is replaced by
        // one with a fresh CaltalorConfig.
        config.Config!.SetCurrentProfile(profile);
        WriteCaltalorConfig(config);
        logger.Debug("Updated profile authentication");
    }

    public void UpdateCurrentProfile(string defaultOrg)
    {
        var config = ReadCaltalorConfig();
        var profile = GetCurrentProfileOrDefault(config);
        profile.DefaultOrg = defaultOrg;
        config.Config!.SetCurrentProfile(profile);
        WriteCaltalorConfig(config);
        logger.Debug("Updated profile defaultOrg");
    }

    private CaltalorConfigFile ReadCaltalorConfig()
    {
        var configPath = GetCaltalorConfigPath();
        if (!_fileSystem.File.Exists(configPath))
            return new CaltalorConfigFile
            {
                Version = 1,
                Config = new CaltalorConfig()
            };

        // Contents that break the Required rules, such as a missing profiles array, raise a
        // JsonException and fall back to a fresh config.
        return TryParseCaltalorConfig(_fileSystem.File.ReadAllText(configPath));
    }

    private void WriteCaltalorConfig(CaltalorConfigFile config)
    {
        var configPath = GetCaltalorConfigPath();
        logger.Debug("Attempting to write caltalor config to: " + configPath);
        var directoryName = _fileSystem.Path.GetDirectoryName(configPath);
        // Creates the parent folder first so the first write succeeds on a machine that has no
        // settings folder yet; an existing folder is left as it is.
        _fileSystem.Directory.CreateDirectory(directoryName!);
        _fileSystem.File.WriteAllText(configPath, JsonConvert.SerializeObject(config, Formatting.Indented));
        logger.Debug("Written caltalor config to: " + configPath);
    }

    private string GetCaltalorConfigPath()
    {
        return PluginEnvironment.TestConfigPath ??
               _fileSystem.Path.Combine(_system.Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
                   ".caltalor",
                   "config.json");
    }

    private static CaltalorConfigFile TryParseCaltalorConfig(string content)
    {
        try
        {
            // DeserializeObject returns null for empty content or a literal null, and that case
            // also gets the fresh default.
            return JsonConvert.DeserializeObject<CaltalorConfigFile>(content) ??
                   new CaltalorConfigFile { Version = 1, Config = new CaltalorConfig() };
        }
        catch (JsonException)
        {
            return new CaltalorConfigFile { Version = 1, Config = new CaltalorConfig() };
        }
    }

    private static CaltalorProfile GetCurrentProfileOrDefault(CaltalorConfigFile config)
    {
        return config.Config?.GetCurrentProfile() ??
               new CaltalorProfile
               {
                   Alias = "default"
               };
    }
}
