/*
 * Raised by SocketClient.ConnectAsync when the socket reports an error.
 */
namespace Quariro.Net.SocketClient.Errors;

public class SocketConnectException : Exception {
	public SocketConnectException(string message, Exception? innerException = null) : base(message, innerException) { }
}
