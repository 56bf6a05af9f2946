/*
 * Picks the API base address and builds the authorization header value for the HTTP layer that
 * uses this adapter. It adds no extra headers and passes request paths through unchanged. An
 * unsupported environment or auth type makes its method throw the matching exception instead of
 * returning a value.
 */
using System;
using System.Collections.Generic;
using Quariro.Net.Adapters;
using Quariro.Net.Model;
using Quariro.Net.Model.Services;

namespace Quariro.Net.Api;

public class InvalidTypeException : Exception
{
    public InvalidTypeException(AuthType type) : base($"Invalid authentication type received: '{type}'")
    {
    }
}

public class ApiAdapter : IApiAdapter
{
    public IEnumerable<(string Name, string Value)> AdditionalHeaders => Array.Empty<(string Name, string Value)>();

    public string CreateEndpoint(AuthEnvironment environment, string path)
    {
        // Only Production and Staging have addresses; any other enum value throws
        // InvalidEnvironmentException.
        return environment switch
        {
            AuthEnvironment.Production => $"https://api.service.example",
            AuthEnvironment.Staging => "https://api.service-test.example",
            _ => throw new InvalidEnvironmentException(environment),
        };
    }

    public string CreateAuthHeader(AuthType type, string token)
    {
        // The token is prefixed with the scheme word and a space, e.g. ApiKey with token "abc"
        // gives "ApiKey abc". Other enum values throw InvalidTypeException.
        return type switch
        {
            AuthType.ApiKey => $"ApiKey {token}",
            AuthType.JWT => $"JWT {token}",
            _ => throw new InvalidTypeException(type),
        };
    }

    public string CreatePath(string path) => path;
}
