/*
 * Builds a socket.io client from a URI and config, wrapped in the lifecycle-events adapter.
 */
namespace Quariro.Net.SocketClient;

using SocketIOClient;
using Adapters;

public class SocketIOFactory : ISocketIOFactory {
	public ISocketIOWithLifecycleEvents Create(string uri, SocketClientConfig options) {
		// The URI string is parsed twice, once for the adapter and once for the inner client; an
		// invalid string throws UriFormatException.
		return new SocketIOAdapter(new Uri(uri), new SocketIOClient.SocketIO(new Uri(uri), new SocketIOOptions {
			Path = options.Path,
			Transport = options.Transport
		}), options.Key);
	}
}
