// Stand-in for the host's GH_IO: an object that writes itself into a chunk and reads itself back.
using GH_IO.Serialization;

namespace GH_IO
{
    public interface GH_ISerializable
    {
        bool Write(GH_IWriter writer);

        bool Read(GH_IReader reader);
    }
}
