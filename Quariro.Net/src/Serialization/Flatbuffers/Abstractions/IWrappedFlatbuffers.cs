/*
 * Contract for objects that convert themselves to and from the FlatBuffers table type T.
 */
using Google.FlatBuffers;

namespace Quariro.Net.Serialization.Flatbuffers.Abstractions
{
    public interface IWrappedFlatbuffers<T>
        where T: struct, IFlatbufferObject
    {
        /// <summary>
        /// Writes into the caller's builder and returns an offset that the caller can nest in a
        /// parent table or pass to Finish.
        /// </summary>
        Offset<T> ToFlatbuffers(FlatBufferBuilder builder);
        void FromFlatbuffers(T fbObject);
    }
}
