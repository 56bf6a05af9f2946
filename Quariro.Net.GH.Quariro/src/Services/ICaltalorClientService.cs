/*
 * Declares a service that returns the current API client, creates one for a given auth context,
 * sets the adapter and HTTP message handler to use, and resets the client.
 */
using System.Net.Http;

using global::Quariro.Net.Api;
using global::Quariro.Net.Api.Abstractions;
using global::Quariro.Net.Adapters;
using global::Quariro.Net.Model;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quariro.Net.GH.Quariro.Services
{
    public interface ICaltalorClientService
    {
        IClient GetClient();
        IClient CreateClient(IAuthContext authContext);
        void SetApiAdapter(IApiAdapter adapter, HttpMessageHandler httpMessageHandler);
        void ResetClient();
    }
}
