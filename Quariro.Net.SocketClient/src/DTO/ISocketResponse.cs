namespace Quariro.Net.SocketClient.DTO;

public interface ISocketResponse
{
    /// <summary>
    /// Indicates whether the info-gateway handled the request 
    /// successfully or not. Reasons why the call did not succeed are:
    /// <list type="bullet">
    ///  <item>Payload URL was not reachable</item>
    ///  <item>Payload returned ok=false</item>
    /// </list>
    /// </summary>
    bool Ok { get; set; }

    SocketStatusDTO? Error { get; set; }
    /// <summary>
    /// After DownloadPayload, Payload holds the data whether it came inline or from PayloadUrl.
    /// </summary>
    byte[]? Payload { get; set; }

    /// <summary>
    /// Where to download the payload from 
    /// </summary>
    string? PayloadUrl { get; set; }
}
