/*
 * Forwards environment-variable and special-folder lookups straight to System.Environment, behind
 * the IEnvironment interface.
 */
using System;

namespace Quariro.Net.Abstractions
{
    public class EnvironmentWrapper : IEnvironment
    {
        public string GetEnvironmentVariable(string variable) => Environment.GetEnvironmentVariable(variable);
        public string GetFolderPath(Environment.SpecialFolder folder) => Environment.GetFolderPath(folder);
    }
}
