/*
 * Gives callers a synchronous API client and a Socket.io async client that share one auth context.
 * Both are built on first use. CreateClient falls back to the configured auth context and a
 * factory-made adapter only while those fields are null. GetAsyncClient connects the lazy async
 * adapter before wrapping it. SetApiAdapter swaps the adapter and rebuilds the sync client. The
 * default organisation is read from the profile once and then cached.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using Quariro.Net.Abstraction.Model;
using Quariro.Net.Adapters;
using Quariro.Net.Api;
using Quariro.Net.Api.Abstractions;
using Quariro.Net.Model;

namespace Quariro.Net.GH.Quariro.Services
{
    public class CaltalorService : ICaltalorService
    {
        /// <summary>
        /// Static, so each constructor call replaces the adapter seen by every instance.
        /// </summary>
        private static         Lazy<IAsyncApiAdapter>  _asyncApiAdapter;
        private readonly       IConfigurationService _configurationService;
        private                IAuthContext          _authContext;
        private                IClient               _client;
        private                IAsyncClient          _asyncClient;
        private                IApiAdapter           _adapter;
        /// <summary>
        /// Passed to the client factory on each CreateClient call; when SetApiAdapter gets the same
        /// adapter it still stores this handler but builds no client, so the handler only reaches a
        /// later CreateClient.
        /// </summary>
        private                System.Net.Http.HttpMessageHandler _httpMessageHandler;
        private                string                _defaultProfileOrg;
        
        private readonly ClientFactory _clientFactory;
        private readonly ApiAdapterFactory _apiAdapterFactory;
        private readonly AsyncClientFactory _asyncClientFactory;

        public CaltalorService(IConfigurationService config, 
                               ClientFactory  clientFactory, 
                               ApiAdapterFactory apiAdapterFactory, 
                               Lazy<IAsyncApiAdapter> asyncApiAdapter, 
                               AsyncClientFactory asyncClientFactory
        )
        {
            _configurationService =config;
            _clientFactory             = clientFactory;
            _apiAdapterFactory = apiAdapterFactory;
            _asyncApiAdapter   = asyncApiAdapter;
            _asyncClientFactory   = asyncClientFactory;
        }
        
        /// <summary>
        /// Default wiring reads configuration from disk, builds Client and ApiAdapter directly and
        /// uses the plugin-wide Socket.IO adapter.
        /// </summary>
        public CaltalorService() : this(new ConfigurationService(),
                                        (adapter, context, handler) => new Client(adapter, context, handler),
                                        () => new ApiAdapter(),
                                        PluginState.LazySocketIOApiAdapter,
                                        (adapter) => new AsyncClient(adapter)
            )
        {
        }
        
        public IClient Client => _client ?? CreateClient();
        /// <summary>
        /// Cached after the first successful read; the profile read throws when the org is null or
        /// empty, so nothing is cached in that case.
        /// </summary>
        public string CurrentDefaultOrg => _defaultProfileOrg ?? (_defaultProfileOrg = _configurationService.GetCaltalorProfile(true).DefaultOrg);
        

        public void SetApiAdapter(IApiAdapter adapter, System.Net.Http.HttpMessageHandler httpMessageHandler)
        {
            _httpMessageHandler = httpMessageHandler;
            
            // Same adapter instance: the current client and auth context are kept.
            if (_adapter == adapter) return;

            _adapter = adapter;
            // A non-null auth context means CreateClient's fallback no longer loads credentials
            // from the configuration file.
            _authContext = new AuthContext();
            CreateClient();
        }


        private IClient CreateClient()
        {
            // Logged before the fallback below, so the first call shows the auth context before
            // any loading.
            logger.Debug($"Creating API client, current auth: {_authContext}");

            _authContext = _authContext ?? _configurationService.GetAuthContext();
            _adapter     = _adapter ?? _apiAdapterFactory();
            // Each call builds a new client and overwrites _client, even if one already exists.
            _client      = _clientFactory(_adapter, _authContext, _httpMessageHandler);

            logger.Debug("Created API client");
            return _client;
        }

        public async ValueTask<IAsyncClient> GetAsyncClient(CancellationToken cancellationToken = default)
        {
            // Once created, the async client is reused, so the cancellation token only matters
            // until the first connect succeeds.
            if (_asyncClient != null) return _asyncClient;

            logger.Debug($"Creating Socket.io client, current auth: {_authContext}");

            _authContext = _authContext ?? _configurationService.GetAuthContext();

            // A false result throws and leaves _asyncClient null, so the next call tries to
            // connect again.
            if (!await _asyncApiAdapter.Value.Connect(_authContext, cancellationToken))
                throw new Exception("Unable to connect to Caltalor");
            
            _asyncClient = _asyncClientFactory(_asyncApiAdapter.Value);
            
            logger.Debug("Created Socket.io client");

            return _asyncClient;
        }

        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
