/*
 * Declares lookup of an ISocketClient by its string key.
 */
namespace Quariro.Net.SocketClient
{
    public interface ISocketClientSelector
    {
        ISocketClient Get(string key);
    }
}
