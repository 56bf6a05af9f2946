// Stand-in for the host (Rhino): a viewport's display pipeline. Nothing is rendered; every draw call
// is recorded in Drawn, in order.
using System.Drawing;
using Rhino.Geometry;

namespace Rhino.Display
{
    public class DisplayPipeline
    {
        /// <summary>
        /// Kind is "Text", "Arc", "Cone" or "Line"; Plane is the text's plane (Plane.Unset for the others).
        /// </summary>
        public List<(string Kind, object Geometry, Color Color, Plane Plane)> Drawn { get; } = new List<(string, object, Color, Plane)>();

        public void Draw3dText(Text3d text, Color color, Plane textPlane) => Drawn.Add(("Text", text, color, textPlane));

        public void DrawArc(Arc arc, Color color) => Drawn.Add(("Arc", arc, color, Plane.Unset));

        public void DrawCone(Cone cone, Color color) => Drawn.Add(("Cone", cone, color, Plane.Unset));

        public void DrawLine(Line line, Color color) => Drawn.Add(("Line", line, color, Plane.Unset));
    }
}
