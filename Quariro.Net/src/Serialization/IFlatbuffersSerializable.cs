/*
 * Contract for objects that serialize themselves to a byte array.
 */
namespace Quariro.Net.Serialization
{
    public interface IFlatbuffersSerializable
    {
        byte[] Serialize();
    }
}
