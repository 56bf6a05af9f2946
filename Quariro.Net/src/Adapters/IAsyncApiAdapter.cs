/*
 * Declares an asynchronous adapter contract: connect with an auth context, report the Connected
 * state, disconnect, and send a typed payload to a ServiceType to get a typed reply back.
 */
using Quariro.Net.Model;
using Quariro.Net.Model.Services;

namespace Quariro.Net.Adapters;

public interface IAsyncApiAdapter
{
    bool Connected { get; }

    ValueTask<bool> Connect(IAuthContext auth, CancellationToken cancellationToken = default);

    Task Disconnect(CancellationToken cancellationToken = default);

    ValueTask<U> SendAsync<T, U>(ServiceType service, T payload, CancellationToken cancellationToken = default, params object[] additionalParams)
        where T : class
        where U : class;
}
