/*
 * Reads environment variables and special folder paths.
 */
using System;

namespace Quariro.Net.Abstractions
{
    public interface IEnvironment
    {
        string GetEnvironmentVariable(string variable);
        string GetFolderPath(Environment.SpecialFolder folder);
    }
}
