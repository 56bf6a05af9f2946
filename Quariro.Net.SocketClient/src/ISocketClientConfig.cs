/*
 * Declares socket settings: server path, transport protocol and registration key.
 */
using SocketIOClient.Common;

namespace Quariro.Net.SocketClient;

public interface ISocketClientConfig
{
    string Path {get;set;}
    TransportProtocol Transport {get;set;}
    string Key {get;set;}
}
