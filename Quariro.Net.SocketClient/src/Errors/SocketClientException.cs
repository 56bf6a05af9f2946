/*
 * Raised when a reply or acknowledgement cannot be parsed as expected.
 */
namespace Quariro.Net.SocketClient.Errors;

public class SocketClientException : Exception {
	public SocketClientException(string message, Exception? innerException = null) : base(message, innerException) { }
}
