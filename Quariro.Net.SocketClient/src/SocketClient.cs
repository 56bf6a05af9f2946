/*
 * Runs request/reply calls over a socket.io connection and turns its callbacks into awaitable
 * tasks. A call emits the request with an acknowledgement, waits for a separate reply event named
 * by a fresh GUID, and then lets the payload handler fetch any payload URL. Connect and disconnect
 * likewise wait for the matching lifecycle event, not just for the underlying call to return. The
 * constructor attaches logging handlers to the shared client and Dispose removes them.
 */
namespace Quariro.Net.SocketClient;

using log4net;
using DTO;
using Errors;
using Adapters;
using SocketIOClient.Common.Messages;

public class SocketClient : ISocketClient, IDisposable {
	private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

	private readonly ISocketIOWithLifecycleEvents client;
	private readonly IPayloadHandler payloadHandler;

	public bool Connected => client.Connected;

	public SocketClient(ISocketIOWithLifecycleEvents sio, IPayloadHandler handler) {
		client = sio;
		payloadHandler = handler;

		client.OnConnected += OnConnected;
		client.OnDisconnected += OnDisconnected;
		client.OnReconnectAttempt += OnReconnectAttempt;
		client.OnReconnectError += OnReconnectError;
		client.OnPing += OnPing;
		client.OnPong += OnPong;
		client.OnError += OnError;
	}

	public void Dispose() {
		client.OnConnected -= OnConnected;
		client.OnDisconnected -= OnDisconnected;
		client.OnReconnectAttempt -= OnReconnectAttempt;
		client.OnReconnectError -= OnReconnectError;
		client.OnPing -= OnPing;
		client.OnPong -= OnPong;
		client.OnError -= OnError;
	}

	public async Task ConnectAsync(object auth, CancellationToken cancellationToken = default) {
		logger.Info($"Connecting client {client.Uri}");
		// Continuations run asynchronously, so awaiting code does not run inline inside the
		// socket's event callback.
		var tcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

		// Cancellation completes the wait as canceled; disposing the registration on exit stops a
		// later cancel from touching a finished task.
		using var registration = cancellationToken.Register(() => {
			tcs.TrySetCanceled(cancellationToken);
		});

		void onConnected(object? _, EventArgs __) {
			tcs.TrySetResult(true);
		}

		void onError(object? _, string error) {
			tcs.TrySetException(new SocketConnectException($"Received connection error {error}"));
		}

		// Handlers are attached before connecting so an event raised early is not lost; whichever
		// of connected, error or cancel comes first wins, because later Try* calls are ignored.
		client.OnConnected += onConnected;
		client.OnError += onError;
		try {
			// Set on the shared options before the connect call, so this attempt uses these
			// credentials.
			client.Options.Auth = auth;
			await client.ConnectAsync(cancellationToken);
			await tcs.Task;
		} finally {
			client.OnConnected -= onConnected;
			client.OnError -= onError;
		}
	}

	/// <summary>
	/// Only the disconnected event or cancellation ends the wait; no error handler is attached
	/// here.
	/// </summary>
	public async Task DisconnectAsync(CancellationToken cancellationToken) {
		logger.Info($"Disconnecting client {client.Uri} id:{client.Id}");
		var tcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
		using var registration = cancellationToken.Register(() => {
			tcs.TrySetCanceled(cancellationToken);
		});

		void onDisconnected(object? _, string reason) {
			tcs.TrySetResult(true);
		}

		client.OnDisconnected += onDisconnected;
		try {
			await client.DisconnectAsync(cancellationToken);
			await tcs.Task;
		} finally {
			client.OnDisconnected -= onDisconnected;
		}
	}

	public async ValueTask<ISocketResponse> EmitWithReplyAsync(string eventName, ISocketRequest request, CancellationToken cancellationToken) {
		// The GUID becomes both the request reference and the name of the one-time reply event.
		var reference = Guid.NewGuid().ToString();
		// AwaitReply runs synchronously up to its await, so the reply handler is already
		// registered before the emit; a fast reply cannot slip past. AsTask lets the result be
		// awaited after the emit.
		var replyTask = AwaitReply(reference, cancellationToken).AsTask();
		await EmitOrThrow(eventName, reference, request, cancellationToken);
		var reply = await replyTask;

		return await payloadHandler.DownloadPayload(reply, cancellationToken);
	}

	private async ValueTask<ISocketResponse> AwaitReply(string reference, CancellationToken cancellationToken) {
		var tcs = new TaskCompletionSource<ISocketResponse>(TaskCreationOptions.RunContinuationsAsynchronously);
		using var registration = cancellationToken.Register(() => {
			tcs.TrySetCanceled(cancellationToken);
		});

		// Add an event handler for the reply event with the given ID
		client.Once(reference, context => {
			// The first argument of the reply event must parse as SocketResponseDTO; otherwise the
			// raw text is put into the exception.
			var response = context.GetValue<SocketResponseDTO>(0);
			if(response == null) {
				tcs.TrySetException(new SocketClientException($"Failed to parse response with reference {reference}. Got: {context.RawText}"));
			} else {
				tcs.TrySetResult(response);
			}
			return Task.CompletedTask;
		});

		return await tcs.Task;
	}

	private async Task EmitOrThrow(string eventName, string reference, ISocketRequest request, CancellationToken cancellationToken) {
		// Copies the caller's fields into a new DTO that also carries the reference, so the
		// request object passed in is not changed.
		var result = await EmitWithAckAsync(eventName, new SocketRequestDTO {
			Reference = reference,
			Payload = request.Payload,
			OrgSlug = request.OrgSlug,
			Priority = request.Priority,
			SerializationType = request.SerializationType
		}, cancellationToken);

		// Codes of 400 and above throw: 404 fails, while 200 or 399 passes.
		if(result.StatusCode > 399) {
			throw new InvalidSocketStatusException($"Event {eventName} ack status was invalid", result);
		}
	}

	private async ValueTask<SocketStatusDTO> EmitWithAckAsync(string eventName, SocketRequestDTO request, CancellationToken cancellationToken) {
		var tcs = new TaskCompletionSource<SocketStatusDTO>(TaskCreationOptions.RunContinuationsAsynchronously);
		using var registration = cancellationToken.Register(() => {
			tcs.TrySetCanceled(cancellationToken);
		});

		logger.Debug($"Sending socket {client.Uri} id:{client.Id} request {request.Reference} for org {request.OrgSlug} to {eventName} ..");
		// Debug logging writes the whole serialized request, payload bytes included.
		logger.Debug($"Sending request payload: {System.Text.Json.JsonSerializer.Serialize(request)}");

		// Awaiting EmitAsync covers only the send; the acknowledgement arrives later through the
		// callback and completes tcs.
		await client.EmitAsync(eventName, new[] { request }, (context) => {
			var response = context.GetValue<SocketStatusDTO>(0);
			if(response == null) {
				tcs.TrySetException(new SocketClientException($"Failed to parse ack response with reference {request.Reference}. Got: {context.RawText}"));
			} else {
				tcs.TrySetResult(response);
			}
			return Task.CompletedTask;
		}, cancellationToken);

		logger.Debug($"Successfully emitted request {request.Reference} awaiting reply..");

		return await tcs.Task;
	}

	#region Event handlers

	/// <summary>
	/// The handlers below only log; ConnectAsync's own onError also runs beside OnError during a
	/// connect.
	/// </summary>
	private void OnConnected(object? _, EventArgs __) {
		logger.Info($"Connected socket client {client.Uri} id:{client.Id}");
	}

	private void OnDisconnected(object? _, string reason) {
		logger.Info($"Disonnected socket client {client.Uri} id:{client.Id}");
	}

	private void OnReconnectAttempt(object? _, int attempt) {
		logger.Info($"Attempting to reconnect to socket {client.Uri} id:{client.Id}, attempt: {attempt}");
	}

	private void OnReconnectError(object? _, Exception e) {
		logger.Error($"Received reconnect error {client.Uri} id:{client.Id}", e);
	}

	private void OnPing(object? _, EventArgs args) {
		logger.Debug($"Ping {client.Uri} id:{client.Id}");
	}

	private void OnPong(object? _, TimeSpan elapsed) {
		logger.Debug($"Pong {client.Uri} id:{client.Id}, elapsed: {elapsed.TotalMilliseconds}ms");
	}

	private void OnError(object? _, string error) {
		logger.Error($"Received socket error: {error}");
	}

	#endregion
}
