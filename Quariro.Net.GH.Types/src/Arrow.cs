/*
 * Builds a displayable arrow from a line: the line itself, a cone head at its end, and an optional
 * text label placed behind its start. All geometry is computed once in the constructor and kept in
 * readonly fields. Draw then only issues display calls, using the viewport's camera frame to place
 * the label.
 */
using System.Drawing;
using Rhino.Geometry;
using Quariro.Net.GH.Types.Adapters;
using Rhino.Display;

namespace Quariro.Net.GH.Types
{
    public class Arrow : IArrow
    {
        private readonly Line _line;
        private readonly string _text;
        private readonly double _size;
        private readonly ITextLabel _label;
        private readonly Cone _cone;

        public Arrow(Line line, double size, string text = null, TextLabelCreator textCreator = null)
        {
            _line = line;
            _text = text;
            _size = size;

            // With no creator supplied, labels come from TextLabel.Create, and a label is built
            // even when text is null.
            var labelCreator = textCreator ?? new TextLabelCreator(TextLabel.Create);
            _label = labelCreator(text, size);
            _cone = GenerateCone(line, size);
        }

        public Line Line { get { return _line; } }
        public double Size { get { return _size; } }
        public string Text { get { return _text; } }

        /// <summary>
        /// Moves one and a half sizes back from the start, against the direction of the line; e.g.
        /// a line (0,0,0)-(10,0,0) with size 2 places the text at (-3,0,0).
        /// </summary>
        Point3d TextPosition() => _line.From - _line.UnitTangent * _size * 1.5;

        Cone GenerateCone(Line line, double size)
        {
            // The plane's normal is the reversed tangent at the line's end, so the cone's axis
            // runs back along the line; its height is size and its base radius size/3.
            return new Cone(new Plane(line.To, -line.UnitTangent), size, size / 3);
        }


        public void Draw(IRhinoViewport viewport, IDisplayPipeline pipeline, Color color)
        {
            viewport.GetCameraFrame(out var plane);

            // The label is drawn only when text was given, although a label object always exists.
            if (_text != null)
            {
                pipeline.Draw3dText(_label.Text3d, color, _label.Plane(plane, TextPosition()));
            }

            pipeline.DrawCone(_cone, color);
            pipeline.DrawLine(_line, color);
        }
    }
}
