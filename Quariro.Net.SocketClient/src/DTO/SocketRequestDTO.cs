/*
 * Request body sent on the wire: the shared request fields plus a "reference" used to match the
 * reply.
 */
namespace Quariro.Net.SocketClient.DTO;

using System.Text.Json.Serialization;

public class SocketRequestDTO : SocketRequest, ISocketRequestDTO {
	[JsonPropertyName("reference")]
	public string? Reference { get; set; }
}
