/*
 * Completes a reply by fetching its payload over HTTP when the server sent a URL instead of inline
 * bytes.
 */
namespace Quariro.Net.SocketClient;

using DTO;

public class PayloadHandler : IPayloadHandler {
	private readonly HttpClient httpClient;
	public PayloadHandler(HttpClient client) {
		httpClient = client;
	}
	/// <summary>
	/// Changes and returns the same response object, setting Payload only when Ok is true and
	/// PayloadUrl is non-empty; failed replies pass through untouched.
	/// </summary>
	public async ValueTask<ISocketResponse> DownloadPayload(ISocketResponse response, CancellationToken cancellationToken = default) {
		if(response.Ok && !string.IsNullOrEmpty(response.PayloadUrl)) {
			response.Payload = await DownloadFromUrl(response.PayloadUrl!, cancellationToken);
		}
		return response;
	}
	private async ValueTask<byte[]> DownloadFromUrl(string url, CancellationToken cancellationToken) {
		using var response = await httpClient.GetAsync(url, cancellationToken);
		// Turns a non-2xx answer into an HttpRequestException, so no error body ends up as
		// Payload.
		response.EnsureSuccessStatusCode();

		return await response.Content.ReadAsByteArrayAsync();
	}
}
