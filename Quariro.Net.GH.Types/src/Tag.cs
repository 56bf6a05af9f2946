/*
 * Holds a text string with an origin and size, builds its label once at construction, and draws
 * that label in a viewport on a plane that faces the camera.
 */
using Quariro.Net.GH.Types.Adapters;
using Quariro.Net.Model.Geometry;
using Rhino.Geometry;

namespace Quariro.Net.GH.Types
{
    public class Tag : ITag
    {
        private readonly Point3d _position;
        private readonly double _size;
        private readonly string _text;
        private readonly ITextLabel _label;

        public Tag(string text, Point3d origin, double size, TextLabelCreator textCreator = null)
        {
            _position = origin;
            _text = text;
            _size = size;

            // With no creator given, TextLabel.Create is used, which throws for a size that is not
            // positive. The label is built here once, so each later Draw reuses it.
            _label = (textCreator ?? new TextLabelCreator(TextLabel.Create)).Invoke(text, size);
        }

        public Point3d Origin => _position;

        public double Size => _size;

        public string Text => _text;

        public void Draw(IRhinoViewport viewport, IDisplayPipeline pipeline, System.Drawing.Color color)
        {
            // The camera frame is read on every draw, so the text turns to face the view as the
            // camera moves.
            viewport.GetCameraFrame(out var cameraPlane);
            pipeline.Draw3dText(_label.Text3d, color, _label.Plane(cameraPlane, _position));
        }
    }
}
