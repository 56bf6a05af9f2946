/*
 * Reply body for a request; its payload comes either inline or as "payloadUrl", which
 * PayloadHandler downloads into Payload.
 */
namespace Quariro.Net.SocketClient.DTO;

using System.Text.Json.Serialization;

public class SocketResponseDTO : ISocketResponse {
	[JsonPropertyName("ok")]
	public bool Ok { get; set; }

	[JsonPropertyName("error")]
	public SocketStatusDTO? Error { get; set; }

	[JsonPropertyName("payload")]
	public byte[]? Payload { get; set; }

	[JsonPropertyName("payloadUrl")]
	public string? PayloadUrl { get; set; }
}
