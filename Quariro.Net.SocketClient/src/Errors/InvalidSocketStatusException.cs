/*
 * Exception for a rejected status; its message appends the status serialized as JSON, and the
 * object stays available through Status.
 */
namespace Quariro.Net.SocketClient.Errors;

using System.Text.Json;
using DTO;

public class InvalidSocketStatusException : Exception {
	public readonly ISocketStatus Status;

	public InvalidSocketStatusException(ISocketStatus status) : this("Invalid socket status", status) { }

	public InvalidSocketStatusException(string message, ISocketStatus status) : base($"{message}. Status: {JsonSerializer.Serialize(status)}") {
		Status = status;
	}
}
