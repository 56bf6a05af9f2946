/*
 * Settings for one socket connection: the key handed to the adapter, the request path and the
 * transport (WebSocket by default).
 */
namespace Quariro.Net.SocketClient;

using SocketIOClient.Common;

public class SocketClientConfig : ISocketClientConfig {
	public string? Key { get; set; }
	public string Path { get; set; } = "";
	public TransportProtocol Transport { get; set; } = TransportProtocol.WebSocket;
}
