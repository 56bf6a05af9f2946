/*
 * Sends model-part compute requests to the service over socket clients, one client per auth
 * environment. ComputeModelPart first gets a connected client from GetClient. GetClient reads the
 * current profile's auth context, picks the cached client for that environment, and connects it
 * with the token if it is not yet connected. ComputeModelPart then requires a default
 * organisation, serialises the request as UTF-8 JSON inside a SocketRequest, emits it on the
 * "models" event while awaiting a reply, and decodes the reply as JSON. Missing credentials raise
 * ConfigurationException; a missing organisation, a failed connection or an undecodable reply
 * raise general exceptions. The profile is asked for on every call.
 */
using log4net;
using Newtonsoft.Json;
using Quariro.Net.Model;
using Quariro.Net.Model.Services;
using Quariro.Net.Model.Services.Rhino;
using Quariro.Net.SocketClient;
using Quariro.Net.SocketClient.DTO;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Quariro.Net.GH.Quariro.Services
{
    public class CaltalorAsyncClientService : ICaltalorAsyncClientService
    {
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ICaltalorConfigService configService;
        private readonly ISocketClientSelector clientSelector;

        /// <summary>
        /// Filled lazily by GetClientByEnvironment, one entry per environment, and entries are
        /// never removed.
        /// </summary>
        private Dictionary<AuthEnvironment, ISocketClient> clientByEnv = new();

        public CaltalorAsyncClientService(ICaltalorConfigService config, ISocketClientSelector selector)
        {
            configService = config;
            clientSelector = selector;
        }

        public async ValueTask<ComputeModelResponse> ComputeModelPart(RhinoComputeModelPartRequest request, CancellationToken cancellationToken = default)
        {
            logger.Info($"Computing model part {request.Payload.Id}..");
            // Credentials are checked inside GetClient before the organisation check, so a user
            // with neither sees the login message first.
            var client = await GetClient(cancellationToken);
            var orgSlug = GetDefaultOrgOrThrow();
            var socketRequest = new SocketRequest
            {
                OrgSlug = orgSlug,
                Payload = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(request))
            };
            var response = await client.EmitWithReplyAsync("models", socketRequest, cancellationToken);
            return ParseResponse(orgSlug, response);
        }

        /// <summary>
        /// Connects to server (returns already initialized client if so) and gets or instantiates a SocketClient by Auth Environment
        /// </summary>
        public async ValueTask<ISocketClient> GetClient(CancellationToken cancellationToken = default)
        {
            var authContext = GetAuthContext();
            ISocketClient client = GetClientByEnvironment(authContext.Environment);

            // A client that is already connected is returned as-is, without being re-authenticated
            // with the current token.
            if (!client.Connected)
            {
                await Connect(client, CreateSocketAuth(authContext), cancellationToken);
            }

            return client;
        }

        /// <summary>
        /// Gets ISocketClient for given AuthEnvironment
        /// </summary>
        private ISocketClient GetClientByEnvironment(AuthEnvironment env)
        {
            // For example, the first Staging request asks the selector for "Staging" and stores
            // the result, and every later Staging request gets that same instance back.
            if (!clientByEnv.TryGetValue(env, out var client))
            {
                logger.Info($"Fetching Socket client for environment {env}");
                client = clientSelector.Get(env.ToString());
                clientByEnv[env] = client;
            }
            return client;
        }

        /// <summary>
        /// Will resolve AuthContext, throws if credentials are not found
        /// </summary>
        private IAuthContext GetAuthContext()
        {
            var authContext = configService.GetCurrentProfile().AsAuthContext();
            // A profile without an auth block, for which AsAuthContext returns null, and a profile
            // with an empty token both count as having no credentials.
            if (authContext == null || string.IsNullOrEmpty(authContext.Token))
            {
                throw new ConfigurationException("No credentials were found");
            }
            return authContext;
        }
        private string GetDefaultOrgOrThrow()
        {
            var profile = configService.GetCurrentProfile();
            // Only a null DefaultOrg is rejected here; any other string, empty included, is used
            // as the organisation slug.
            return profile.DefaultOrg
                ?? throw new System.Exception("No organisation selected.\nYou need to have your organisation selected to use this component.\nYou can select your organisation in the Caltalor profile in the Grasshopper menu.");
        }

        private static async Task Connect(ISocketClient client, object auth, CancellationToken cancellationToken)
        {
            logger.Info("Connecting Socket client..");
            try
            {
                await client.ConnectAsync(auth, cancellationToken);
            }
            catch (System.Exception e)
            {
                // Every failure, including cancellation from the token, is rethrown as one
                // exception that points the user to their profile. The original error is kept as
                // the inner exception.
                throw new System.Exception("Failed to connect to socket client, check your user profile", e);
            }
        }

        /// <summary>
        /// Creates auth object needed by Socket client to authenticate
        /// </summary>
        private static object CreateSocketAuth(IAuthContext authContext)
        {
            logger.Info($"Authenticating Socket client for environment: {authContext.Environment}");
            // Only the token goes into the auth payload; the environment takes effect earlier, by
            // choosing which client connects.
            return new { token = authContext.Token };
        }

        private static ComputeModelResponse ParseResponse(string orgSlug, ISocketResponse response)
        {
            try
            {
                // The payload bytes are read as UTF-8 and then parsed as JSON. orgSlug is used
                // only to build the error message.
                return JsonConvert.DeserializeObject<ComputeModelResponse>(Encoding.UTF8.GetString(response.Payload));
            }
            catch (System.Exception e)
            {
                throw new System.Exception($"Failed to compute model for org '{orgSlug}' unable to decode response", e);
            }
        }

    }
}
