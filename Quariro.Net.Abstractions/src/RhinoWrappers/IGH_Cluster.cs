/*
 * Cluster object whose inner document is obtained by passing a password.
 */
namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public interface IGH_Cluster : IIGH_ActiveObject
    {
        IGH_Document Document(string password);
    }
}
