/*
 * Exception that carries a message and can optionally wrap an inner exception as its cause.
 */
using System;

namespace Quariro.Net.Api;

public class ClientException : Exception
{
    public ClientException(string message) : base(message)
    {
    }

    public ClientException(string message, Exception inner) : base(message, inner)
    {
    }
}
