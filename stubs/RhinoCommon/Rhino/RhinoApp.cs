// Stand-in for the host (Rhino): the application facts the plug-in reads. The host that starts the
// plug-in, or a test, sets them; by default this is an interactive Rhino 8.
namespace Rhino
{
    public static class RhinoApp
    {
        public static Version Version { get; set; } = new Version(8, 0);

        public static bool IsRunningHeadless { get; set; }
    }
}
