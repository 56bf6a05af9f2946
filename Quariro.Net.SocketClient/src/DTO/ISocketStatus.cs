using System.Linq;

namespace Quariro.Net.SocketClient.DTO
{
    /// <summary>
    /// Both text fields are nullable, so callers must cope with StatusCode alone. Message holds
    /// lines for users, and Error holds a single optional detail.
    /// </summary>
    public interface ISocketStatus
    {
        /// <summary>
        /// Employ an enumeration so we can customize StatusCode and error message.
        /// <list type="bullet">
        /// <item>
        /// If StatusCode != 200, client applicatios should try to be specific:
        /// - Auth error
        /// - Error message from the object
        /// - Rate error
        /// - timeoutError
        /// </item>
        /// </list>
        /// </summary>
        int StatusCode { get; set; }

        /// <summary>
        /// Optional error message.
        /// </summary>
        string? Error { get; set; }


        /// <summary>
        /// Client library consumers can use this message to display a user-friendly error message.
        /// </summary>
        string[]? Message { get; set; }
    }
}
