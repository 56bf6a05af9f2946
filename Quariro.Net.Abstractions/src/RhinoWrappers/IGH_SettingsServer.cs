/*
 * Settings store read as integers by key, with a fallback default.
 */
namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public interface IGH_SettingsServer : IGH_ISerializable, IWrapped
    {
        int GetValue(string key, int @default);
    }
}
