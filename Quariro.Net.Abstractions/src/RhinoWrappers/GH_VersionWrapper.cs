/*
 * Wraps a three-part version as IGH_Version; it is built from the struct or from dotted text, and
 * it delegates equality, hashing and text to the struct.
 */
using Quariro.Net.Abstractions;

namespace Quariro.Net.Abstractions.RhinoWrappers;
public class GH_VersionWrapper : IGH_Version, IWrapped
{

    private readonly GH_IO.Types.GH_Version _instance;
    public GH_VersionWrapper(GH_IO.Types.GH_Version version)
    {
        _instance = version;
    }
    public GH_VersionWrapper(string version)
    {
        var parts = version.Split('.').Select(part => int.Parse(part)).ToArray();
        _instance = new GH_IO.Types.GH_Version(parts[0], parts[1], parts[2]);
    }



    #region IWrapped
    public object Wrapped => _instance;
    #endregion

    public int Major => _instance.major;

    public int Minor => _instance.minor;

    public int Revision => _instance.revision;

    #region object impl
    public override bool Equals(object? obj)
    {
        if (obj is not IGH_Version other) { return false; }
        // True when the other version's Wrapped holds a version struct whose three fields are
        // equal.
        return _instance.Equals(other.Wrapped);
    }
    public override string ToString()
    {
        return _instance.ToString();
    }
    public override int GetHashCode()
    {
        return _instance.GetHashCode();
    }
    #endregion
}
