/*
 * Declares an asynchronous client service that returns a socket client and sends Rhino
 * compute-model-part requests, which yield a compute-model response; both calls take an optional
 * cancellation token that defaults to none.
 */
using System.Threading;
using System.Threading.Tasks;

using global::Quariro.Net.SocketClient;
using global::Quariro.Net.Model;
using global::Quariro.Net.Model.Services;
using global::Quariro.Net.Model.Services.Rhino;

using Microsoft.Extensions.DependencyInjection;

namespace Quariro.Net.GH.Quariro.Services
{
    public interface ICaltalorAsyncClientService
    {
        ValueTask<ISocketClient> GetClient(CancellationToken cancellationToken = default);

        ValueTask<ComputeModelResponse> ComputeModelPart(RhinoComputeModelPartRequest request, CancellationToken cancellationToken = default);
    }
}
