namespace Quariro.Net.SocketClient;

using System.Text.Json.Serialization;
using SocketIOClient.Common;

using DTO;

/// <summary>
/// Base request fields with fixed JSON names; the serialization type defaults to "json" and
/// priority to "develop" unless the caller overrides them.
/// </summary>
public class SocketRequest : ISocketRequest {
	[JsonPropertyName("payload")]
	public byte[]? Payload { get; set; }

	[JsonPropertyName("orgSlug")]
	public string? OrgSlug { get; set; }

	[JsonPropertyName("s11nType")]
	public string? SerializationType { get; set; } = "json";

	[JsonPropertyName("priority")]
	public string? Priority { get; set; } = "develop";
}
