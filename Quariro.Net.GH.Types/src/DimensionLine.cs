/*
 * Builds a linear dimension along a line: a cone at each end pointing inward, two segments running
 * from the ends toward the middle, and the measured or given text at the centre. The label is
 * built before the segments because their length depends on the label's width. Draw then issues
 * the stored text, lines and cones, with the label placed from the camera frame.
 */
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System;
using System.Drawing;
using Quariro.Net.GH.Types.Adapters;
using System.Globalization;

namespace Quariro.Net.GH.Types
{
    public class DimensionLine : IDimensionLine
    {
        private readonly Line _line;
        private readonly double _size;
        private readonly string _text;

        private readonly ITextLabel Label;
        private readonly Cone[] Cones;
        private readonly Line[] Lines;

        private Point3d Center => _line.PointAt(0.5);

        private Vector3d LabelDiagonal => Label.Text3d.BoundingBox.Diagonal;

        public Line Line { get { return _line; } }
        public double Size { get { return _size; } }
        public string Text { get { return _text; } }

        public DimensionLine(Line line, double size, string text = null)
        {
            _line = line;
            _size = size;
            _text = GenerateText(text);
            // Unlike the arrow and the angular dimension, this type creates its label directly and
            // takes no replaceable creator.
            Label = new TextLabel(_text, size);
            Cones = GenerateCones();
            Lines = GenerateLines();
        }

        private string GenerateText(string text)
        {
            // The default text is the length with two decimals in en-US format, so a length of 7.5
            // becomes "7.50".
            return text ?? _line.Length.ToString("0.00", new CultureInfo("en-US", false));
        }

        private Cone[] GenerateCones()
        {
            // Each cone sits on one end with its axis along the line toward the other end; its
            // height is size and its base radius size/3.
            return new Cone[]
            {
               new Cone(new Plane(_line.From, _line.UnitTangent), _size, _size / 3),
               new Cone(new Plane(_line.To, -_line.UnitTangent), _size, _size / 3)
            };
        }

        private Line[] GenerateLines()
        {
            var displayLineLength = GetDisplayLineLength();

            // Each segment starts at one end and runs toward the other, along the line's
            // direction, for the computed length.
            return new Line[]
            {
               new Line(_line.From, _line.Direction, displayLineLength),
               new Line(_line.To, -_line.Direction, displayLineLength)
            };
        }

        private double GetDisplayLineLength()
        {
            // Each segment gets half of what the gap leaves, but never less than size. Length 10,
            // label width 3 and size 1 give a gap of 4 and segments of 3; length 4 gives 0, which
            // is raised to 1.
            return Math.Max((_line.Length - CalculateGap()) / 2, _size);
        }

        private double CalculateGap()
        {
            // The gap is the label's width plus one size of clearance.
            return LabelDiagonal.X + _size;
        }

        public void Draw(IRhinoViewport viewport, IDisplayPipeline pipeline, Color color)
        {
            viewport.GetCameraFrame(out var plane);
            pipeline.Draw3dText(Label.Text3d, color, Label.Plane(plane, Center));

            foreach (var line in Lines)
            {
                pipeline.DrawLine(line, color);
            }

            foreach (var cone in Cones)
            {
                pipeline.DrawCone(cone, color);
            }
        }
    }
}
