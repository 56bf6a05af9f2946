/*
 * Describes a disposable Socket.IO client that also exposes its endpoint, a key, and connection,
 * ping, pong, error and reconnect events.
 */
using System;
using SocketIOClient;

namespace Quariro.Net.SocketClient.Adapters;

public interface ISocketIOWithLifecycleEvents : ISocketIO, IDisposable
{
    Uri Uri { get; }
    string Key { get; }
    event EventHandler<Exception>? OnReconnectError;
    event EventHandler? OnPing;
    event EventHandler<TimeSpan>? OnPong;
    event EventHandler? OnConnected;
    event EventHandler<string>? OnDisconnected;
    event EventHandler<string>? OnError;
    event EventHandler<int>? OnReconnectAttempt;
}
