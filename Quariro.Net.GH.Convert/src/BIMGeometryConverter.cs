/*
 * Turns Grasshopper geometry wrappers into Rhino curves and points, rejecting input it cannot use
 * with one of the three nested exception types. A list made only of points becomes a single line
 * or polyline through those points. A list made only of lines and curves becomes one curve per
 * item. Curve items must be polylines, and any result whose length is exactly zero is refused.
 */
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quariro.Net.GH.Convert
{
    public static class BIMGeometryConverter
    {
        public static IEnumerable<Curve> FindCurvesFromGeometryList(IList<IGH_GeometricGoo> listInput)
        {
            // All returns true on an empty list, so an empty input counts as point-like and ends
            // in LessThanTwoUniquePointsException below. A list that mixes points with curves
            // passes neither test.
            var isPointlike = listInput.All(goo => goo is GH_Point);
            var isLinelike = listInput.All(goo => goo is GH_Curve || goo is GH_Line);
            if (isPointlike)
            {
                return new List<Curve>() { GetCurveFromPointsGoo(listInput) };
            }
            else if (isLinelike)
            {
                // Select is deferred, so errors from GetCurveFromGoo (an unsupported curve kind or
                // zero length) surface only when the caller enumerates the result, and each
                // enumeration converts the items again.
                return listInput.Select(GetCurveFromGoo);
            }
            throw new UnsupportedInputException("Unsupported geometric input");
        }

        public static Curve GetCurveFromGoo(IGH_GeometricGoo goo)
        {
            Curve crv;
            if (goo is GH_Line lineGoo)
            {
                crv = new LineCurve(lineGoo.Value);
            }
            else if (goo is GH_Curve curveGoo)
            {
                crv = GetCurveFromGHCurve(curveGoo.Value);
            }
            else
            {
                throw new UnsupportedInputException("Unsupported geometric input");
            }

            // The comparison is exact: a line whose two ends coincide is refused, while a very
            // short one passes.
            if (crv.GetLength() == 0d)
            {
                throw new ZeroLengthInputException("The input curve is a line with zero length");
            }

            return crv;
        }

        private static Curve GetCurveFromGHCurve(Curve gh_curve)
        {
            // Only polyline-shaped curves are accepted, and the copy keeps the result separate
            // from the wrapper's own curve.
            if (gh_curve is PolylineCurve polylineCurve)
            {
                return new PolylineCurve(polylineCurve);
            }
            else
            {
                throw new UnsupportedInputException("Unsupported geometric input");
            }
        }

        public static Curve GetCurveFromPointsGoo(IList<IGH_GeometricGoo> listInput)
        {
            Curve crv;
            // This is deferred, so a non-point item throws UnsupportedInputException only when a
            // curve constructor below enumerates pts.
            var pts = listInput.Select(GetPointFromGoo);
            // Two points give a straight LineCurve, and three or more give a PolylineCurve through
            // them in list order. Zero points or one point are refused.
            if (listInput.Count() == 2)
            {
                crv = new LineCurve(pts.First(), pts.Last());
            }
            else if (listInput.Count() > 2)
            {
                crv = new PolylineCurve(pts);
            }
            else
            {
                throw new LessThanTwoUniquePointsException("The curve input contains only one (unique) point");
            }

            // This catches inputs whose points all coincide. For example, two copies of (1,2,3)
            // make a line of length 0.
            if (crv.GetLength() == 0d)
            {
                throw new LessThanTwoUniquePointsException("The curve input contains only one (unique) point");
            }

            return crv;
        }

        public static Point3d GetPointFromGoo(IGH_GeometricGoo goo)
        {
            if (goo is GH_Point ghPoint)
            {
                return new Point3d(ghPoint.Value);
            }
            else
            {
                throw new UnsupportedInputException("Unsupported geometric input");
            }
        }

        public static string GetStringFromGoo(GH_String data)
        {
            return data.Value;
        }

        public class UnsupportedInputException : Exception
        {
            public UnsupportedInputException(string message)
                : base(message)
            { }
        }

        public class ZeroLengthInputException : Exception
        {
            public ZeroLengthInputException(string message) : base(message)
            { }
        }

        public class LessThanTwoUniquePointsException : Exception
        {
            public LessThanTwoUniquePointsException(string message) : base(message)
            { }
        }
    }
}
