/*
 * Wraps one SocketIO client so it can be used through ISocketIOWithLifecycleEvents, forwarding
 * every property, event and call to it. The endpoint and key are kept as given at construction,
 * while everything else is read live from the wrapped socket. Event subscriptions are attached
 * directly to the socket, so the adapter holds no handlers and no connection state of its own.
 */
using SocketIOClient;
using SocketIOClient.Common.Messages;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Quariro.Net.SocketClient.Adapters;

/// <summary>
/// This adapter is necessary for testing the socket client in an isolated way,
/// so that we can inject a mock socket that can be tested independently.
/// As this is the only class that is not unit tested, it should be as thin as possible
/// so we can easily see that nothing can break in the implementation.
/// </summary>
public class SocketIOAdapter(Uri _uri, SocketIO _socketIO, string _key) : ISocketIOWithLifecycleEvents
{
    /// <summary>
    /// The constructor arguments are copied into fields once; Uri and Key return these stored
    /// values, and nothing here checks them against the wrapped socket's own settings.
    /// </summary>
    private Uri uri = _uri;
    private SocketIO socket = _socketIO;
    private string key = _key;

    public Uri Uri => uri;

    public string Id => socket.Id;
    public bool Connected => socket.Connected;
    public IEnumerable<Func<string, IEventContext, Task>> ListenersAny => socket.ListenersAny;

    public string Key => key;

    public SocketIOOptions Options => socket.Options;

    /// <summary>
    /// Each event accessor adds or removes the handler on the wrapped socket itself, so a handler
    /// added here must be removed here, or on that socket, to stop receiving events.
    /// </summary>
    public event EventHandler? OnConnected
    {
        add { socket.OnConnected += value; }
        remove { socket.OnConnected -= value; }
    }
    public event EventHandler<string>? OnDisconnected
    {
        add { socket.OnDisconnected += value; }
        remove { socket.OnDisconnected -= value; }
    }
    public event EventHandler<string>? OnError
    {
        add { socket.OnError += value; }
        remove { socket.OnError -= value; }
    }
    public event EventHandler<int>? OnReconnectAttempt
    {
        add { socket.OnReconnectAttempt += value; }
        remove { socket.OnReconnectAttempt -= value; }
    }
    public event EventHandler<Exception>? OnReconnectError
    {
        add { socket.OnReconnectError += value; }
        remove { socket.OnReconnectError -= value; }
    }
    public event EventHandler? OnPing
    {
        add { socket.OnPing += value; }
        remove { socket.OnPing -= value; }
    }
    public event EventHandler<TimeSpan>? OnPong
    {
        add { socket.OnPong += value; }
        remove { socket.OnPong -= value; }
    }

    public Task ConnectAsync(CancellationToken cancellationToken = default) => socket.ConnectAsync(cancellationToken);
    public Task DisconnectAsync(CancellationToken cancellationToken = default) => socket.DisconnectAsync(cancellationToken);
    /// <summary>
    /// The cast only changes the static type, so the same array instance, null elements included,
    /// reaches the socket's ack overload.
    /// </summary>
    public Task EmitAsync(string eventName, object?[] data, Func<IDataMessage, Task> ack, CancellationToken cancellationToken = default)
    => socket.EmitAsync(eventName, (IEnumerable<object>)data, ack, cancellationToken);
    public void On(string eventName, Func<IEventContext, Task> handler) => socket.On(eventName, handler);
    public void Once(string eventName, Func<IEventContext, Task> handler) => socket.Once(eventName, handler);
    public void OnAny(Func<string, IEventContext, Task> handler) => socket.OnAny(handler);
    public void OffAny(Func<string, IEventContext, Task> handler) => socket.OffAny(handler);
    /// <summary>
    /// Disposing the adapter disposes the wrapped socket, so the adapter owns it and the socket
    /// must not be used afterwards.
    /// </summary>
    public void Dispose() => socket.Dispose();

    #region Interface implementations
    /// <summary>
    /// These overloads complete the ISocketIO contract by passing straight through; the
    /// parameterless ConnectAsync and DisconnectAsync call the socket's own no-token overloads
    /// rather than the token versions above.
    /// </summary>
    public Task ConnectAsync() => socket.ConnectAsync();
    public Task EmitAsync(string eventName, IEnumerable<object>? data, CancellationToken cancellationToken) => socket.EmitAsync(eventName, data, cancellationToken);
    public Task EmitAsync(string eventName, IEnumerable<object>? data) => socket.EmitAsync(eventName, data);
    public Task EmitAsync(string eventName, CancellationToken cancellationToken) => socket.EmitAsync(eventName, cancellationToken);
    public Task EmitAsync(string eventName) => socket.EmitAsync(eventName);
    public Task EmitAsync(string eventName, IEnumerable<object>? data, Func<IDataMessage, Task>? ack, CancellationToken cancellationToken) => socket.EmitAsync(eventName, data, ack, cancellationToken);
    public Task EmitAsync(string eventName, IEnumerable<object>? data, Func<IDataMessage, Task>? ack) => socket.EmitAsync(eventName, data, ack);
    public Task EmitAsync(string eventName, Func<IDataMessage, Task>? ack, CancellationToken cancellationToken) => socket.EmitAsync(eventName, ack, cancellationToken);
    public Task EmitAsync(string eventName, Func<IDataMessage, Task>? ack) => socket.EmitAsync(eventName, ack);
    public Task DisconnectAsync() => socket.DisconnectAsync();
    public void PrependAny(Func<string, IEventContext, Task> handler) => socket.PrependAny(handler);
    #endregion
}
