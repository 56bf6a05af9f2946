/*
 * Declares delegates that create an API adapter and build a client from an adapter, an auth
 * context and an optional HTTP handler.
 */
using System.Net.Http;

using global::Quariro.Net.Adapters;
using global::Quariro.Net.Api;
using global::Quariro.Net.Api.Abstractions;
using global::Quariro.Net.Model;

namespace Quariro.Net.GH.Quariro.Services
{
    public delegate IApiAdapter ApiAdapterFactory();

    public delegate IClient ClientFactory(IApiAdapter adapter, IAuthContext context, HttpMessageHandler? handler = null);
}
