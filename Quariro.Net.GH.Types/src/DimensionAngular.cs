/*
 * Builds an angular dimension on an arc: a text label at the arc's midpoint, a cone head at each
 * end, and two arc segments that leave a gap around the label. The constructor checks the size
 * first, then builds the text, the label, the cones and the arcs in that order. That order matters
 * because the gap angles read the label's bounding box. Draw only replays the stored geometry,
 * with the label placed from the camera frame.
 */
using System;
using System.Linq;
using System.Drawing;
using Rhino.Geometry;
using Quariro.Net.GH.Types.Adapters;

namespace Quariro.Net.GH.Types
{
    public class DimensionAngular : IDimensionAngular
    {
        private readonly Arc _arc;
        private readonly string _text;
        private readonly double _size;
        private readonly ITextLabel _label;
        private readonly Cone[] _cones;
        private readonly Arc[] _arcs;

        public DimensionAngular(Arc arc, double size, string text = null, TextLabelCreator textCreator = null)
        {
            _arc = arc;
            // Runs after _arc is set because the checks read its radius and length.
            _size = ValidSize(size);
            _text = GenerateText(text);
            var labelCreator = textCreator ?? new TextLabelCreator(TextLabel.Create);
            _label = labelCreator(_text, size);
            _cones = GenerateCones();
            _arcs = GenerateArcs();
        }

        public Arc Arc { get { return _arc; } }
        public double Size { get { return _size; } }
        public string Text { get { return _text; } }

        private double Radius => _arc.Radius;
        /// <summary>
        /// Central angle whose chord equals Size, so a cone of height Size spans it; e.g. radius 10
        /// and size 2 give 2·asin(0.1) ≈ 0.200 rad.
        /// </summary>
        private double HeadAngle => 2 * Math.Asin(Size / 2 / Radius);
        private double MidAngle => (_arc.StartAngle + _arc.EndAngle) / 2;
        private double TextWidthGap => _label.BoundingBox.Diagonal.X + Size;
        /// <summary>
        /// Chord width at which the arc bulges Size beyond the chord: radius 10 and size 2 give
        /// 2·√(40−4) = 12. Because (R−S)² ≥ 0, half of this never exceeds the radius, which keeps
        /// the asin in GapAngle in range.
        /// </summary>
        private double MaxHorizontalGap => 2 * Math.Sqrt(2 * Radius * Size - Math.Pow(Size, 2));
        private double GapWidth => Math.Min(MaxHorizontalGap, TextWidthGap);
        /// <summary>
        /// Half the central angle of the gap chord; a gap of 4 on radius 10 gives asin(0.2) ≈ 0.201
        /// rad.
        /// </summary>
        private double GapAngle => Math.Asin(GapWidth / 2 / Radius);

        public void Draw(IRhinoViewport viewport, IDisplayPipeline pipeline, Color color)
        {
            viewport.GetCameraFrame(out Plane plane);
            pipeline.Draw3dText(_label.Text3d, color, _label.Plane(plane, _arc.MidPoint));

            foreach (var cone in _cones)
            {
                pipeline.DrawCone(cone, color);
            }

            foreach (var arc in _arcs)
            {
                pipeline.DrawArc(arc, color);
            }
        }

        private string GenerateText(string text)
        {
            // The default text is the angle in whole degrees, with halves rounded away from zero,
            // so 22.5° shows as 23°.
            return text ?? $"{Math.Round(_arc.Angle / Math.PI * 180, 0, MidpointRounding.AwayFromZero)}°";
        }

        private double ValidSize(double size)
        {
            if (size <= 0)
            {
                throw new Exception("Size should be a positive number");
            }

            // This check also keeps Size/2/Radius at or below 0.5, so the asin in HeadAngle and
            // the square root in MaxHorizontalGap stay defined.
            if (size > _arc.Radius)
            {
                throw new Exception("Size should be smaller then arc radius");
            }

            if (size > _arc.Length / 2)
            {
                throw new Exception("Size should be smaller then half of the arc length");
            }

            return size;
        }

        private Cone CreateCone(double angleParameter, double rotation)
        {
            var tan = _arc.TangentAt(angleParameter);
            // A chord from an arc point to the point HeadAngle further along makes half that angle
            // with the tangent, so this tilt lays the cone's axis along that chord.
            tan.Rotate(rotation, _arc.Plane.Normal);
            var point = _arc.PointAt(angleParameter);

            return new Cone(new Plane(point, tan), _size, _size / 3);
        }

        private Cone[] GenerateCones()
        {
            // The end cone's rotation of π − HeadAngle/2 reverses the tangent and mirrors the
            // tilt, so both heads point inward along the arc.
            return new Cone[]
            {
                CreateCone(_arc.StartAngle, HeadAngle / 2),
                CreateCone(_arc.EndAngle, Math.PI - HeadAngle / 2)
            };
        }

        private Arc[] GenerateArcs()
        {
            // Segments are drawn only when the gap and both heads fit. With radius 10, size 2 and
            // a gap of 4 on a 90° arc, 2·(0.201+0.200) ≈ 0.80 < 1.571, so two segments run from
            // the heads to either side of the gap. Otherwise only the text and the cones show.
            if (2 * (GapAngle + HeadAngle) < _arc.Angle)
            {
                return new Arc[]
                {
                    CreateArc(_arc.StartAngle + HeadAngle, MidAngle - GapAngle),
                    CreateArc(MidAngle + GapAngle, _arc.EndAngle - HeadAngle)
                };
            }
            else
            {
                return Array.Empty<Arc>();
            }
        }

        private Arc CreateArc(double start, double end)
        {
            // Rebuilds the full circle of the arc and takes the given angle interval, so each
            // segment shares the arc's plane and radius.
            return new Arc(new Circle(_arc), new Interval(start, end));
        }
    }
}
