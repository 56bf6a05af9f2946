/*
 * Holds one lazily built REST client created from the current profile's credentials, and offers
 * ways to build extra clients or replace the held one. The default constructor builds clients with
 * Client. It uses TestHostApiAdapter when PluginEnvironment.TestSocketUri is set and ApiAdapter
 * otherwise. GetClient keeps returning the same client until ResetClient clears it, so a changed
 * profile takes effect only after a reset.
 */
using System.Net.Http;
using Quariro.Net.Adapters;
using Quariro.Net.Api;
using Quariro.Net.Api.Abstractions;
using Quariro.Net.Model;

namespace Quariro.Net.GH.Quariro.Services
{
    public class CaltalorClientService : ICaltalorClientService
    {
        
        private IClient _client;
        private readonly ICaltalorConfigService _caltalorConfigService;
        private readonly ClientFactory _clientFactory;
        private readonly ApiAdapterFactory _apiAdapterFactory;

        public CaltalorClientService(ICaltalorConfigService caltalorConfigService): this(
            caltalorConfigService,
            (adapter, context, handler) => new Client(adapter, context, handler),
            () => PluginEnvironment.TestSocketUri is null ? new ApiAdapter() : new TestHostApiAdapter())
        {
            
        }
        public CaltalorClientService(ICaltalorConfigService caltalorConfigService, ClientFactory clientFactory, ApiAdapterFactory apiAdapterFactory)
        {
            _caltalorConfigService = caltalorConfigService;
            _clientFactory = clientFactory;
            _apiAdapterFactory = apiAdapterFactory;
        }



        public IClient GetClient()
        {
            // If GetAuthContext throws, _client stays null and the next call tries again.
            return _client ??= _clientFactory(_apiAdapterFactory(), GetAuthContext(), null);
        }

        /// <summary>
        /// The result is not stored, so each call builds a separate client for the given context.
        /// </summary>
        public IClient CreateClient(IAuthContext authContext)
        {
            return _clientFactory.Invoke(_apiAdapterFactory.Invoke(), authContext, null);
        }

        public void SetApiAdapter(IApiAdapter adapter, HttpMessageHandler httpMessageHandler)
        {
            _client = _clientFactory.Invoke(adapter, new AuthContext(), httpMessageHandler);
        }

        private IAuthContext GetAuthContext()
        {
            var authContext =  _caltalorConfigService.GetCurrentProfile().AsAuthContext();
            // The ?. lets a missing auth block, where the context is null, and an empty token fall
            // through to the same exception.
            if (!string.IsNullOrEmpty(authContext?.Token))
            {
                return authContext;
            }

            throw new ConfigurationException("No credentials were found");
        }

        public void ResetClient()
        {
            _client = null;
        }
    }

    /// <summary>
    /// Sends REST calls of every environment to the test host (non-Release builds with TEST_HOST set),
    /// where one service stand-in serves both REST and the socket.
    /// </summary>
    internal class TestHostApiAdapter : ApiAdapter, IApiAdapter
    {
        /// <summary>
        /// Because the class lists IApiAdapter again, calls made through that interface reach this
        /// hiding method. It ignores both arguments and returns the test URI for every environment
        /// and path.
        /// </summary>
        public new string CreateEndpoint(AuthEnvironment environment, string path) => PluginEnvironment.TestSocketUri;
    }
}
