/*
 * Contract for handing out a synchronous API client, an async client connected on demand and the
 * user's default organisation, with a replaceable sync adapter.
 */
using System.Threading;
using System.Threading.Tasks;
using Quariro.Net.Adapters;
using Quariro.Net.Api;
using Quariro.Net.Api.Abstractions;

namespace Quariro.Net.GH.Quariro.Services
{
    public interface ICaltalorService
    {
        IClient Client { get; }

        ValueTask<IAsyncClient> GetAsyncClient(CancellationToken cancellationToken = default);
        void                    SetApiAdapter(IApiAdapter adapter, System.Net.Http.HttpMessageHandler httpMessageHandler);

        string CurrentDefaultOrg { get; }
    }
}
