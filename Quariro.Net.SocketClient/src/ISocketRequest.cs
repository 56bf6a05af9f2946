/*
 * Declares a request: byte payload, serialization type, OrgSlug and Priority strings.
 */
namespace Quariro.Net.SocketClient;

public interface ISocketRequest
{
    byte[] Payload { get; set; }
    string SerializationType { get; set; }
    string OrgSlug { get; set; }
    string Priority { get; set; }
}
