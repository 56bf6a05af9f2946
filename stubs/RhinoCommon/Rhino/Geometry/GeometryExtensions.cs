// Stand-in for the host (Rhino): the members of RhinoCommon's geometry types that Rhino3dm lacks,
// computed with Rhino3dm's own geometry.
namespace Rhino.Geometry
{
    public static class CurveExtensions
    {
        // Five-point Gauss-Legendre nodes and weights on [-1, 1].
        private static readonly double[] Nodes = { 0.0, -0.5384693101056831, 0.5384693101056831, -0.9061798459386640, 0.9061798459386640 };
        private static readonly double[] Weights = { 0.5688888888888889, 0.4786286704993665, 0.4786286704993665, 0.2369268850561891, 0.2369268850561891 };

        /// <summary>
        /// The arc length: exact for polylines and lines, otherwise the integral of the first
        /// derivative's length over each span, in 16 pieces per span.
        /// </summary>
        public static double GetLength(this Curve curve)
        {
            if (curve.TryGetPolyline(out var polyline))
                return polyline.Length;

            const int pieces = 16;
            var length = 0.0;
            for (var span = 0; span < curve.SpanCount; span++)
            {
                var domain = curve.SpanDomain(span);
                var step = domain.Length / pieces;
                for (var piece = 0; piece < pieces; piece++)
                {
                    var start = domain.T0 + piece * step;
                    for (var i = 0; i < Nodes.Length; i++)
                    {
                        var t = start + (Nodes[i] + 1) / 2 * step;
                        length += Weights[i] * step / 2 * curve.DerivativeAt(t, 1)[1].Length;
                    }
                }
            }
            return length;
        }
    }

    public static class NurbsSurfaceExtensions
    {
        extension(NurbsSurface)
        {
            /// <summary>
            /// A non-rational surface with the points as its control net, read u-major (the point for
            /// (u, v) is at u * vCount + v), and clamped uniform knots; null if the points or degrees
            /// don't fit the counts.
            /// </summary>
            public static NurbsSurface CreateFromPoints(IEnumerable<Point3d> points, int uCount, int vCount, int uDegree, int vDegree)
            {
                var list = points.ToList();
                if (list.Count != uCount * vCount)
                    return null;
                var surface = NurbsSurface.Create(3, false, uDegree + 1, vDegree + 1, uCount, vCount);
                if (surface == null)
                    return null;
                for (var u = 0; u < uCount; u++)
                    for (var v = 0; v < vCount; v++)
                        surface.Points.SetPoint(u, v, list[u * vCount + v]);
                SetClampedUniformKnots(surface.KnotsU, uDegree, uCount);
                SetClampedUniformKnots(surface.KnotsV, vDegree, vCount);
                return surface.IsValid ? surface : null;
            }
        }

        private static void SetClampedUniformKnots(Collections.NurbsSurfaceKnotList knots, int degree, int count)
        {
            var spans = count - degree;
            for (var i = 0; i < knots.Count; i++)
                knots[i] = Math.Max(0, Math.Min(spans, i - degree + 1));
        }
    }

    public static class GeometryBaseExtensions
    {
        extension(GeometryBase)
        {
            /// <summary>
            /// True when both are the same kind of geometry with the same data (compared by the
            /// geometry's data checksum), or both are null.
            /// </summary>
            public static bool GeometryEquals(GeometryBase first, GeometryBase second)
            {
                if (ReferenceEquals(first, second))
                    return true;
                if (first == null || second == null || first.GetType() != second.GetType())
                    return false;
                return first.DataCRC(0) == second.DataCRC(0);
            }
        }
    }
}
