/*
 * An exception for missing credentials whose message always ends with a hint on where to log in.
 */
using System;

namespace Quariro.Net.GH.Quariro.Services
{
    /// <summary>
    /// Used to signal that no configuration was found
    /// </summary>
    public class ConfigurationException : Exception
    {
        private static string LoginMessage =
            $"You need to be logged in to use this component.\nYou can log in by setting your Caltalor profile in the Grasshopper menu.";

        public ConfigurationException(string message) : base($"{message}\n{LoginMessage}")
        {
            
        }

        /// <summary>
        /// Places the cause's message between the given message and the login hint.
        /// </summary>
        public ConfigurationException(string message, Exception inner) : base(
            $"{message}\nThis was caused by: {inner.Message}\n{LoginMessage}", inner)
        {
            
        }
    }
}
