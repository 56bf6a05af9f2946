namespace Quariro.Net.SocketClient.DTO
{
    /// <summary>
    /// Accepted wherever ISocketRequest is expected, and adds a Reference for gateway logs.
    /// </summary>
    public interface ISocketRequestDTO : ISocketRequest
    {
        /// <summary>
        /// Used to uniquely identify the request for logging
        /// on the info gateway.
        /// </summary>
        string Reference { get; set; }
    }
}
