// Stand-in for the host (Rhino): a viewport whose camera frame the host sets (by default the top view,
// the world XY plane).
using Rhino.Geometry;

namespace Rhino.Display
{
    public class RhinoViewport
    {
        public Plane CameraFrame { get; set; } = Plane.WorldXY;

        public bool GetCameraFrame(out Plane frame)
        {
            frame = CameraFrame;
            return frame.IsValid;
        }
    }
}
