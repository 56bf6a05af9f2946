/*
 * Declares creation of a lifecycle-aware Socket.IO adapter from a URI and config.
 */
using Quariro.Net.SocketClient.Adapters;
using SocketIOClient;

namespace Quariro.Net.SocketClient
{
    public interface ISocketIOFactory
    {
        ISocketIOWithLifecycleEvents Create(string uri, SocketClientConfig options);
    }
}
