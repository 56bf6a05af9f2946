/*
 * Acknowledgement status returned for an emit; SocketClient.EmitOrThrow treats any StatusCode
 * above 399 as failure.
 */
namespace Quariro.Net.SocketClient.DTO;

using System.Text.Json.Serialization;

public class SocketStatusDTO : ISocketStatus {
	[JsonPropertyName("statusCode")]
	public int StatusCode { get; set; }

	[JsonPropertyName("error")]
	public string? Error { get; set; }

	[JsonPropertyName("message")]
	public string[]? Message { get; set; }
}
