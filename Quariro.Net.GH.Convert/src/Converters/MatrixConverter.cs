/*
 * Converts planes and Rhino matrices to Matrix4Data, which is a list of four-value row tuples, and
 * back again. A plane becomes the transform that carries world XY onto it, and ToRhinoPlane
 * reverses this by applying a stored matrix to WorldXY.
 */
using System.Collections.Generic;
using Quariro.Net.Model.Geometry.Internal;
using Rhino.Geometry;

namespace Quariro.Net.GH.Convert.Converters;

public static class MatrixConverter
{
    public static Matrix4Data? ToCaltalor(Plane plane)
    {
        // World XY is stored as null, and RectangleConverter reads a null matrix back as WorldXY.
        if (plane.Equals(Plane.WorldXY)) return null;
        var translationMatrix = Transform.Translation(new Vector3d(plane.Origin));
        var rotationMatrix = Transform.Rotation(Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis,
            plane.XAxis, plane.YAxis, plane.ZAxis);
        // The product applies the rotation, which maps the world axes onto the plane's axes, and
        // then the translation to the plane's origin. For example, a plane at (1, 2, 3) with world
        // axes gives an identity rotation and a last column of (1, 2, 3, 1).
        return ToCaltalor(new Matrix(translationMatrix * rotationMatrix));
    }

    public static Matrix4Data ToCaltalor(Matrix matrix)
    {
        var rows = new List<(double, double, double, double)>();
        for (var i = 0; i < matrix.RowCount; i++)
        {
            // Columns 0 to 3 are read from every row, whatever RowCount is.
            rows.Add((matrix[i, 0], matrix[i, 1], matrix[i, 2], matrix[i, 3]));
        }

        return new Matrix4Data
        {
            Rows = rows
        };
    }

    public static Plane ToRhinoPlane(Matrix4Data matrix)
    {
        var result = Plane.WorldXY;
        var t = new Transform();
        var i = 0;
        // Rows fill the transform from the top down. Any rows not supplied keep the values the new
        // Transform started with.
        foreach (var (m0, m1, m2, m3) in matrix.Rows)
        {
            t[i, 0] = m0;
            t[i, 1] = m1;
            t[i, 2] = m2;
            t[i, 3] = m3;
            i++;
        }

        // Plane.Transform returns false when it cannot apply the matrix, and that failure is
        // raised as a ConvertException.
        if (!result.Transform(t))
        {
            throw new ConvertException("Failed to convert matrix to plane using transform.");
        }

        return result;
    }

    public static Matrix ToRhino(Matrix4Data matrixData)
    {
        var result = new Matrix(4, 4);
        var i = 0;
        foreach (var (m0, m1, m2, m3) in matrixData.Rows)
        {
            result[i, 0] = m0;
            result[i, 1] = m1;
            result[i, 2] = m2;
            result[i, 3] = m3;
            i++;
        }

        return result;
    }
}
