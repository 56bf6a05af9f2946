/*
 * Finds the user's Caltalor config file, parses it with Newtonsoft.Json and selects the current
 * profile. GetCaltalorProfile reads and parses the file afresh on each call through
 * TryReadConfigFile and ReadCaltalorProfile. GetAuthContext builds on it and adds a check that the
 * profile carries auth. Failures in all of these steps surface as ConfigurationException.
 * Construction also sets up logging unless Rhino runs headless.
 */
using System;
using System.Linq;
using System.Reflection;
using System.IO.Abstractions;
using log4net;
using Quariro.Net.Abstraction.Model;
using Newtonsoft.Json;
using Quariro.Net.Model;
using Quariro.Net.Abstractions;
using Quariro.Net.Abstractions.RhinoWrappers;

namespace Quariro.Net.GH.Quariro.Services
{
    public class ConfigurationService : IConfigurationService
    {
        private readonly IFileSystem _fileSystem;
        private readonly ISystem      _system;
        
        private readonly CaltalorProfile _caltalorProfile;
        
        /// <summary>
        /// Default wiring uses the real file system, environment wrapper and Rhino application.
        /// </summary>
        public ConfigurationService() : this(new FileSystem(), new SystemWrapper(), new RhinoApp())
        {
        }

        /// <summary>
        /// Logging goes through a LoggingService built over the same file system and environment.
        /// </summary>
        public ConfigurationService(IFileSystem fileSystem, ISystem  system, IRhinoApp rhinoApp) : this(fileSystem, system, rhinoApp, new LoggingService(fileSystem, system))
        {
        }

        public ConfigurationService(IFileSystem fileSystem, ISystem system, IRhinoApp rhinoApp, ILoggingService logging)
        {
            _fileSystem = fileSystem;
            _system     = system;

            if (!rhinoApp.IsRunningHeadless) logging.Setup();
        }


        public IAuthContext GetAuthContext()
        {
            var profile = GetCaltalorProfile();
            // Auth is required here but not by GetCaltalorProfile, so a profile without auth can
            // still supply its default organisation elsewhere.
            if (profile.Auth == null)
                throw new ConfigurationException("Unable to find authentication in Caltalor user profile.\n" +
                                                 "Ensure you have logged in using the Caltalor CLI.");
            return new AuthContext
            {
                Environment = profile.Target,
                Type        = profile.Auth.Type,
                Token       = profile.Auth.Value
            };
        }

        /// <summary>
        /// Reads ~/.caltalor/config.json on every call and returns the profile whose alias matches
        /// the current profile; throws ConfigurationException when the file is missing or
        /// unreadable, or the profile is absent.
        /// </summary>
        public CaltalorProfile GetCaltalorProfile(bool throwIfMissingDefaultOrg = false)
        {
            // The home folder comes from the injected ISystem rather than from System.Environment
            // directly.
            var host = _system.Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            
            logger.Debug("Reading Caltalor configuration file at " + host);
            
            var configFilePath = _fileSystem.Path.Combine(host, ".caltalor", "config.json");            
            
            logger.Debug("Read Caltalor configuration from: " + configFilePath);
            // Checked first so a missing file gets its own message instead of an open error.
            if (!_fileSystem.File.Exists(configFilePath))
                throw new ConfigurationException("Unable to find configuration file");

            // Disposed when the method exits, including when parsing or profile selection throws.
            using var file      = _fileSystem.File.OpenText(configFilePath);
            var       profile   = ReadCaltalorProfile(TryReadConfigFile(file));

            logger.Debug("Successfully loaded Caltalor configuration");

            // GetAuthContext calls with the default false, so a profile with no DefaultOrg still
            // yields an auth context.
            if (throwIfMissingDefaultOrg && string.IsNullOrEmpty(profile.DefaultOrg))
                throw new ConfigurationException("Unable to find organisation in Caltalor user profile.\n" +
                                                 "Ensure you have set a default organisation using the Caltalor CLI.");
            return profile;
        }

        private static CaltalorProfile ReadCaltalorProfile(CaltalorConfigFile config)
        {
            logger.Debug("Reading Caltalor profile");
            // With duplicate aliases the first match wins; an empty file (no config) finds no
            // profile; a null profile list is not handled here.
            return config?.Config.Profiles.FirstOrDefault(p => p.Alias == config.Config.CurrentProfile)
                   ?? throw new ConfigurationException("Unable to find user profile in configuration file");
        }
        
        /// <summary>
        /// Any deserialisation error, such as malformed JSON, is logged and rethrown as
        /// ConfigurationException, with the original kept as the inner exception.
        /// </summary>
        private static CaltalorConfigFile TryReadConfigFile(System.IO.StreamReader file)
        {
            try
            {
                var serializer = new JsonSerializer();
                return (CaltalorConfigFile) serializer.Deserialize(file, typeof(CaltalorConfigFile));
            }
            catch (Exception e)
            {
                logger.Warn("Failed to read Caltalor configuration file '" + e.Message + "'");
                throw new ConfigurationException("Unable to read configuration file", e);
            }
        }

        /// <summary>
        /// One logger for the class, named after the declaring type found by reflection.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
