using Quariro.Net.SocketClient.DTO;
using System.Threading;
using System.Threading.Tasks;

namespace Quariro.Net.SocketClient;

/// <summary>
/// Registered as a typed HttpClient, which is transient. Each SocketClient singleton resolves one
/// instance when it is constructed and keeps it, with its HttpClient, for its whole lifetime.
/// </summary>
public interface IPayloadHandler
{
    /// <summary>
    /// Checks if the "payload" of a response indicates 
    /// that data should be downloaded from a URL 
    /// specified in the header object (<see cref="ISocketResponse.PayloadUrl"/>) . 
    /// 
    /// If the response is small enough to be contained in the socket according to the 
    /// policy of the info gateway, then a response may be returned where 
    /// the payload contains the expected data already by the info gateway.
    /// </summary>
    /// <remarks>
    /// In other words, this method ensures that the Response is always
    /// handled identically on the client side, without any assumption
    /// of how the data transfer is being performed. The client does not
    ///  need to know whether the data was transferred over the socket 
    /// or downloaded from an external URL. The method handles this case 
    /// transparently, returning a unified response containing the expected payload.
    /// </remarks>
    /// <returns>The response we'd normally expect hadn't the danger of very big payloads lured into socket.io.</returns>
    ValueTask<ISocketResponse> DownloadPayload(ISocketResponse response, CancellationToken cancellationToken = default);
}
