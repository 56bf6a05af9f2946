/*
 * Reads Rhino's static headless flag and version on every access.
 */
namespace Quariro.Net.Abstractions.RhinoWrappers;
public class RhinoApp : IRhinoApp
{
    public bool IsRunningHeadless => Rhino.RhinoApp.IsRunningHeadless;

    public Version? Version => Rhino.RhinoApp.Version;
}
