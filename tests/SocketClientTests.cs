/*
 * Tests the socket client's request-and-reply flow against a fake socket. The fake acks every emit
 * with a preset status, then raises the reply event named by the request's reference. The client
 * emits a request under an event name, listens once on the reference it put in that request, and
 * returns the reply's payload; when the reply names a URL instead, it fetches the payload through
 * PayloadHandler. An ack status of 400 ends the call with an InvalidSocketStatusException that
 * carries the status. Values pass through System.Text.Json in Message, so the client reads a
 * serialized copy, not the object the test built.
 */
using System.Text.Json;
using Quariro.Net.SocketClient;
using Quariro.Net.SocketClient.Adapters;
using Quariro.Net.SocketClient.DTO;
using Quariro.Net.SocketClient.Errors;
using SocketIOClient;
using SocketIOClient.Common.Messages;
using Xunit;

namespace Quariro.Net.Tests;

public class SocketClientTests
{
    [Fact]
    public async Task EmitWithReplyAsync_ReturnsTheReplySentUnderTheRequestReference()
    {
        // The reply function ignores the reference it is given. What ties the reply to the request
        // is that the fake raises it only under the event the client listened on.
        var socket = new FakeSocket { Ack = new SocketStatusDTO { StatusCode = 200 } };
        socket.Reply = reference => new SocketResponseDTO { Ok = true, Payload = new byte[] { 1, 2, 3 } };
        var client = new Quariro.Net.SocketClient.SocketClient(socket, new PayloadHandler(new HttpClient()));

        var response = await client.EmitWithReplyAsync("models", new SocketRequest { OrgSlug = "org", Payload = new byte[] { 9 } }, default);

        Assert.Equal("models", socket.EmittedEvent);
        Assert.Equal("org", socket.EmittedRequest!.OrgSlug);
        // The client must register its listener under the same reference it put in the emitted
        // request. If the two differ, the fake finds no handler and raises no reply.
        Assert.Equal(socket.EmittedRequest.Reference, socket.ListenedEvent);
        Assert.True(response.Ok);
        Assert.Equal(new byte[] { 1, 2, 3 }, response.Payload);
    }

    [Fact]
    public async Task EmitWithReplyAsync_ThrowsWhenTheAckStatusIsOver399()
    {
        // No Reply is set, so only the ack is delivered, and the exception must come from reading
        // the ack's status.
        var socket = new FakeSocket { Ack = new SocketStatusDTO { StatusCode = 400, Error = "bad request" } };
        var client = new Quariro.Net.SocketClient.SocketClient(socket, new PayloadHandler(new HttpClient()));

        var error = await Assert.ThrowsAsync<InvalidSocketStatusException>(
            () => client.EmitWithReplyAsync("models", new SocketRequest(), default).AsTask());

        Assert.Equal(400, error.Status.StatusCode);
    }

    [Fact]
    public async Task EmitWithReplyAsync_DownloadsThePayloadFromTheReplyUrl()
    {
        var socket = new FakeSocket { Ack = new SocketStatusDTO { StatusCode = 200 } };
        // The reply holds no inline payload, only a URL. The PayloadHandler fetches it with the
        // HttpClient given here, whose handler returns two bytes.
        socket.Reply = _ => new SocketResponseDTO { Ok = true, PayloadUrl = "http://payload.invalid/data" };
        var handler = new BytesHandler(new byte[] { 4, 5 });
        var client = new Quariro.Net.SocketClient.SocketClient(socket, new PayloadHandler(new HttpClient(handler)));

        var response = await client.EmitWithReplyAsync("models", new SocketRequest(), default);

        Assert.Equal("http://payload.invalid/data", handler.RequestedUri!.ToString());
        Assert.Equal(new byte[] { 4, 5 }, response.Payload);
    }

    class BytesHandler(byte[] bytes) : HttpMessageHandler
    {
        /// <summary>
        /// Set on each send, so after a call it holds the last URI requested.
        /// </summary>
        public Uri? RequestedUri;

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            RequestedUri = request.RequestUri;
            return Task.FromResult(new HttpResponseMessage(System.Net.HttpStatusCode.OK) { Content = new ByteArrayContent(bytes) });
        }
    }

    /// <summary>
    /// Answers an emit with the ack it is given, then raises the reply event named by the request's reference.
    /// </summary>
    class FakeSocket : ISocketIOWithLifecycleEvents
    {
        /// <summary>
        /// Ack is sent on every emit. Reply, when set, builds the reply for a given reference.
        /// </summary>
        public SocketStatusDTO Ack = new();
        public Func<string, SocketResponseDTO>? Reply;
        public string? EmittedEvent, ListenedEvent;
        public SocketRequestDTO? EmittedRequest;
        /// <summary>
        /// Listeners are kept by event name. Once and On both overwrite, so a second listener on
        /// the same name replaces the first, and Once does not remove its handler after use.
        /// </summary>
        readonly Dictionary<string, Func<IEventContext, Task>> handlers = new();

        public Uri Uri => new("http://localhost:3030");
        public string Key => "test";
        public string Id => "fake";
        public bool Connected => true;
        public SocketIOOptions Options { get; } = new();
        public IEnumerable<Func<string, IEventContext, Task>> ListenersAny => [];

        public event EventHandler<Exception>? OnReconnectError;
        public event EventHandler? OnPing;
        public event EventHandler<TimeSpan>? OnPong;
        public event EventHandler? OnConnected;
        public event EventHandler<string>? OnDisconnected;
        public event EventHandler<string>? OnError;
        public event EventHandler<int>? OnReconnectAttempt;

        public void Once(string eventName, Func<IEventContext, Task> handler)
        {
            ListenedEvent = eventName;
            handlers[eventName] = handler;
        }

        /// <summary>
        /// Single and the cast make any emit with other than one SocketRequestDTO argument fail.
        /// The ack is awaited before any reply is raised.
        /// </summary>
        public async Task EmitAsync(string eventName, IEnumerable<object>? data, Func<IDataMessage, Task>? ack, CancellationToken cancellationToken)
        {
            EmittedEvent = eventName;
            EmittedRequest = (SocketRequestDTO)data!.Single();
            await ack!(new Message(Ack));
            // The reply is raised only when the client listened on the request's reference before
            // emitting; otherwise the emit ends after the ack alone.
            if (Reply != null && handlers.TryGetValue(EmittedRequest.Reference!, out var handler))
            {
                await handler(new Message(Reply(EmittedRequest.Reference!)));
            }
        }

        class Message(object value) : IDataMessage, IEventContext
        {
            /// <summary>
            /// Each message carries one value, so the index is ignored. The value goes through JSON
            /// and back, so the client gets a copy shaped by the target type's System.Text.Json
            /// mapping.
            /// </summary>
            public T GetValue<T>(int index) => JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(value))!;
            public string RawText { get => JsonSerializer.Serialize(value); set { } }
            public int Id { get; set; }
            public string Namespace { get; set; } = "/";
            public MessageType Type => MessageType.Event;
            /// <summary>
            /// The non-generic overload returns the stored object as it is, whatever type is asked
            /// for.
            /// </summary>
            public object? GetValue(Type type, int index) => value;
            public Task SendAckDataAsync(IEnumerable<object> data) => Task.CompletedTask;
            public Task SendAckDataAsync(IEnumerable<object> data, CancellationToken cancellationToken) => Task.CompletedTask;
        }

        public Task ConnectAsync() => Task.CompletedTask;
        public Task ConnectAsync(CancellationToken cancellationToken) => Task.CompletedTask;
        public Task DisconnectAsync() => Task.CompletedTask;
        public Task DisconnectAsync(CancellationToken cancellationToken) => Task.CompletedTask;
        /// <summary>
        /// These emit overloads lack either data or an ack, and they throw, so a call to any of
        /// them fails the test. The three-argument overload with data and an ack forwards with no
        /// cancellation.
        /// </summary>
        public Task EmitAsync(string eventName) => throw new NotSupportedException();
        public Task EmitAsync(string eventName, CancellationToken cancellationToken) => throw new NotSupportedException();
        public Task EmitAsync(string eventName, Func<IDataMessage, Task> ack) => throw new NotSupportedException();
        public Task EmitAsync(string eventName, Func<IDataMessage, Task> ack, CancellationToken cancellationToken) => throw new NotSupportedException();
        public Task EmitAsync(string eventName, IEnumerable<object> data) => throw new NotSupportedException();
        public Task EmitAsync(string eventName, IEnumerable<object> data, CancellationToken cancellationToken) => throw new NotSupportedException();
        public Task EmitAsync(string eventName, IEnumerable<object> data, Func<IDataMessage, Task> ack) => EmitAsync(eventName, data, ack, default);
        /// <summary>
        /// On shares the handler table with Once, so the two can replace each other's listener.
        /// </summary>
        public void On(string eventName, Func<IEventContext, Task> handler) => handlers[eventName] = handler;
        public void OnAny(Func<string, IEventContext, Task> handler) { }
        public void OffAny(Func<string, IEventContext, Task> handler) { }
        public void PrependAny(Func<string, IEventContext, Task> handler) { }
        public void Dispose() { }
    }
}
