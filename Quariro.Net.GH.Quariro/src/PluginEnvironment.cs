using System.Reflection;
using System;

namespace Quariro.Net.GH.Quariro
{
    /// <summary>
    /// Contains values related to the environment in which the plugin is running.
    /// Only available in DEBUG mode
    /// </summary>
    internal static class PluginEnvironment
    {
        internal static string Configuration =>
            typeof(DI).Assembly.GetCustomAttribute<AssemblyConfigurationAttribute>()?.Configuration;

        /// <summary>
        /// Any configuration other than exactly "Release", including a missing attribute, counts as
        /// non-release and allows the test overrides.
        /// </summary>
        public static bool IsRelease => Configuration == "Release";

        public static string TestHost => IsRelease ? null : Environment.GetEnvironmentVariable("TEST_HOST");
        public static string TestSocketUri => string.IsNullOrEmpty(TestHost) ? null : $"http://{TestHost}:3030";
        public static string TestConfigPath => IsRelease ? null : Environment.GetEnvironmentVariable("TEST_CONFIG_PATH");

    }
}
