/*
 * Defines the client contract: connect with an auth object, disconnect, report connection state,
 * and send a named request awaiting one reply as an ISocketResponse.
 */
using Quariro.Net.SocketClient.DTO;
using System.Threading;
using System.Threading.Tasks;

namespace Quariro.Net.SocketClient;

public interface ISocketClient
{
    bool Connected { get; }
    Task ConnectAsync(object auth, CancellationToken cancellationToken = default);
    Task DisconnectAsync(CancellationToken cancellationToken = default);
    ValueTask<ISocketResponse> EmitWithReplyAsync(string eventName, ISocketRequest request, CancellationToken cancellationToken = default);
}
