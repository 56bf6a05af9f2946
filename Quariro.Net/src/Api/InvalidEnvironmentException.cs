/*
 * Exception for an unsupported AuthEnvironment value, quoting that value inside its message.
 */
using System;
using Quariro.Net.Model;

namespace Quariro.Net.Api;

public class InvalidEnvironmentException : Exception
{
    public InvalidEnvironmentException(AuthEnvironment environment) : base(
        $"Invalid environment received: '{environment}'")
    {
    }
}
