/*
 * Translates geometry between RhinoCommon objects and the model's plain data records.
 * ImportGeometry and ExportToQuariro choose a private converter by the runtime type of their
 * argument, and unsupported types end in RhinoTypeError. ExportToRhino instead serialises any
 * geometry to Rhino 7 JSON. Curves and trim loops share one NURBS builder, and breps are rebuilt
 * face by face from their underlying surfaces and trim loops.
 */
namespace Quariro.Net.GH.Convert
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Grasshopper.Kernel;
    using log4net;
    using Newtonsoft.Json;
    using Rhino.FileIO;
    using Rhino.Geometry;
    using Rhino.Runtime;
    using Quariro.Net.Model.Geometry;
    using Quariro.Net.Model.Geometry.Internal;
    using Quariro.Net.Model.Geometry.Abstractions;
    using Color = System.Drawing.Color;

    public static class RhinoTypeConverter
    {
        /// <summary>
        /// ExportToRhino reads this on every call, so assigning a different instance changes the
        /// JSON format of all later exports.
        /// </summary>
        public static SerializationOptions Rhino7SerializationOpts = new SerializationOptions() { RhinoVersion = 7 };

        /// <summary>
        /// Returns a Point3d, Curve, NurbsSurface, Brep, Mesh, CommonObject or Matrix, depending on
        /// the record type; any other type throws RhinoTypeError.
        /// </summary>
        public static object ImportGeometry(object data) {
            switch (data) {
                case Point3DData point: {
                    return ToRhinoGeometry(point);
                }
                case NURBSCurveData curve: {
                    return ToRhinoGeometry(curve);
                }
                case NURBSSurfaceData surface: {
                    return ToRhinoGeometry(surface);
                }
                case BrepData brep: {
                    return ToRhinoGeometry(brep);
                }
                case MeshData meshData: {
                    return ToRhinoGeometry(meshData);
                }
                case RhinoJsonData jsonData: {
                    return ToRhinoGeometry(jsonData);
                }
                case Matrix4Data matrixData: {
                    return ToRhinoGeometry(matrixData);
                }
                default: {
                    throw new RhinoTypeError(data, "Notimplemented");
                }
            }
        }

        /// <summary>
        /// The NurbsCurve case must come before Curve, because a NurbsCurve also matches Curve.
        /// Arcs reach this method as NURBS curves through ArcConverter.
        /// </summary>
        public static object ExportToQuariro(object data) {
            switch(data) {
                case Point3d point: {
                    return ToQuariroGeometry(point);
                }
                case NurbsCurve curve: {
                    return ToQuariroGeometry(curve);
                }
                case Curve curve: {
                    return ToQuariroGeometry(curve);
                }
                case Mesh mesh: {
                    return ToQuariroGeometry(mesh);
                }
                default: {
                    throw new RhinoTypeError(data, "Notimplemented");
                }
            }
        }

        public static Dictionary<string, string> ExportToRhino(GeometryBase data) {
            // The ToJSON output is parsed back into a flat map, so the result holds the top-level
            // JSON members with their values read as strings.
            var json = data.ToJSON(Rhino7SerializationOpts);
            return JsonConvert.DeserializeObject<Dictionary<string, string>>(json);
        }

        // --- RHINO

        private static Point3d ToRhinoGeometry(Point3DData point) {
            return new Point3d(point.X, point.Y, point.Z);
        }

        /// <summary>
        /// Builds the curve from its knots and weighted points; data without knots is rebuilt
        /// through the control points only.
        /// </summary>
        private static Curve ToRhinoGeometry(NURBSCurveData curve) {
            if (curve.Knots.Length > 0) {
                return ToNurbsCurve(curve.Degree, curve.Knots, curve.Points.Select(p => (new Point3d(p.X, p.Y, p.Z), p.Weight)).ToArray());
            }
            // Without knots, only the positions and the degree are used: weights are dropped and
            // Rhino generates the knots.
            return Curve.CreateControlPointCurve(
                curve.Points.Select(p => new Point3d(p.Item1, p.Item2, p.Item3)),
                curve.Degree
            );
        }

        /// <summary>
        /// The point array is read as UCount by VCount, so its length must equal UCount times
        /// VCount. Knots and weights are kept when the data has knots.
        /// </summary>
        private static NurbsSurface ToRhinoGeometry(NURBSSurfaceData surface) {
            if (surface.UKnots.Length > 0 && surface.VKnots.Length > 0) {
                // The arguments are dimension 3, rational only when some weight differs from 1, an
                // order of degree + 1 in each direction, then the point counts.
                var nurbs = NurbsSurface.Create(3, surface.Points.Any(p => p.Weight != 1), surface.UDegree + 1, surface.VDegree + 1, surface.UCount, surface.VCount);
                for (int i = 0; i < surface.Points.Length; i++) {
                    var (x, y, z, weight) = surface.Points[i];
                    // V varies fastest: with VCount 4, index 5 goes to (u 1, v 1) and index 8 to
                    // (u 2, v 0).
                    nurbs.Points.SetPoint(i / surface.VCount, i % surface.VCount, new Point3d(x, y, z), weight);
                }
                for (int i = 0; i < surface.UKnots.Length; i++) {
                    // Knots are copied by index, so each knot array may be no longer than the
                    // surface's knot count in that direction.
                    nurbs.KnotsU[i] = surface.UKnots[i];
                }
                for (int i = 0; i < surface.VKnots.Length; i++) {
                    nurbs.KnotsV[i] = surface.VKnots[i];
                }
                return nurbs;
            }
            // Without knots, the points are used as a plain control grid and their weights are
            // dropped.
            return NurbsSurface.CreateFromPoints(
                surface.Points.Select(d => new Point3d(d.Item1, d.Item2, d.Item3)).ToArray(),
                surface.UCount, surface.VCount, surface.UDegree, surface.VDegree
            );
        }
        /// <summary>
        /// Each face becomes its own brep and is appended, so faces are added side by side and this
        /// method does not join them.
        /// </summary>
        private static Brep ToRhinoGeometry(BrepData brep) {
            var rhinoBrep = new Brep();
            foreach (var face in brep.Faces) {
                rhinoBrep.Append(ToRhinoGeometry(face));
            }
            return rhinoBrep;
        }

        private static Brep ToRhinoGeometry(BrepFaceData face) {
            var surface = ToRhinoGeometry(face.UnderlyingSurface);
            // Untrimmed faces come straight from the surface. Trimmed faces start from an empty
            // brep and are assembled below.
            var rhinoBrep = face.IsTrimmed ? new Brep() : Brep.CreateFromSurface(surface);
            if (face.IsTrimmed) {
                var rhinoFace = rhinoBrep.Faces.Add(rhinoBrep.AddSurface(surface));
                // The outer loop is added first, then each inner loop in order, each one as a
                // single-trim loop built by AddTrimLoop.
                AddTrimLoop(rhinoBrep, rhinoFace, BrepLoopType.Outer, ToRhinoGeometry(face.OuterLoop));
                face.InnerLoops.ToList().ForEach(loop =>
                    AddTrimLoop(rhinoBrep, rhinoFace, BrepLoopType.Inner, ToRhinoGeometry(loop))
                );
                // Lazy, so the vertex and edge tolerances given above stay; the trims' are set.
                rhinoBrep.SetTolerancesBoxesAndFlags(true, true, true, true, true, true, true, true);
            }

            return rhinoBrep;
        }

        /// <summary>
        /// A loop of one trim along the closed parameter curve; its edge is the curve with each
        /// control point moved onto the surface, exact on a flat, evenly parameterised one.
        /// </summary>
        private static void AddTrimLoop(Brep brep, BrepFace face, BrepLoopType type, Curve curve) {
            var edge = curve.ToNurbsCurve();
            for (int i = 0; i < edge.Points.Count; i++) {
                // The curve's X and Y are taken as the face's U and V parameters.
                edge.Points.SetPoint(i, face.PointAt(edge.Points[i].Location.X, edge.Points[i].Location.Y), edge.Points[i].Weight);
            }
            // A single vertex at the edge's start serves both ends, because the parameter curve is
            // closed.
            var vertex = brep.Vertices.Add(edge.PointAtStart, 0);
            // The trim is not reversed against its edge, and it goes into a new loop of the given
            // type on the face.
            brep.Trims.Add(brep.Edges.Add(vertex, vertex, brep.AddEdgeCurve(edge), 0), false, brep.Loops.Add(type, face), brep.AddTrimCurve(curve));
        }

        /// <summary>
        /// Loop points are 2D parameters, so Z is fixed at 0; with knots the third value is the
        /// point's weight.
        /// </summary>
        private static Curve ToRhinoGeometry(LoopData loop) {
            if (loop.Knots.Length > 0) {
                return ToNurbsCurve(loop.Degree, loop.Knots, loop.Points.Select(pt => (new Point3d(pt.Item1, pt.Item2, 0), pt.Item3)).ToArray());
            }
            return Curve.CreateControlPointCurve(
                loop.Points.Select(pt => new Point3d(pt.Item1, pt.Item2, 0)),
                loop.Degree
            );
        }

        /// <summary>
        /// Knots as Rhino holds them (point count + degree - 1); each point is a location and its
        /// weight.
        /// </summary>
        private static NurbsCurve ToNurbsCurve(int degree, double[] knots, (Point3d Location, double Weight)[] points) {
            // Order is degree + 1: a cubic with 6 points gets order 4 and needs 6 + 3 - 1 = 8
            // knots.
            var nurbs = new NurbsCurve(3, points.Any(p => p.Weight != 1), degree + 1, points.Length);
            for (int i = 0; i < points.Length; i++) {
                nurbs.Points.SetPoint(i, points[i].Location, points[i].Weight);
            }
            for (int i = 0; i < knots.Length; i++) {
                nurbs.Knots[i] = knots[i];
            }
            return nurbs;
        }

        /// <summary>
        /// Each face triple becomes a triangular MeshFace. Normals and texture coordinates are
        /// narrowed to float and set as whole arrays.
        /// </summary>
        private static Mesh ToRhinoGeometry(MeshData meshData) {
            var mesh = new Mesh();
            mesh.Vertices.AddVertices(meshData.Vertices.Select(xyz => new Point3d(xyz.Item1, xyz.Item2, xyz.Item3)));
            mesh.Faces.AddFaces(meshData.Faces.Select(abc => new MeshFace(abc.Item1, abc.Item2, abc.Item3)));
            mesh.Normals.SetNormals(meshData.Normals.Select(xyz => new Vector3f((float)xyz.Item1, (float)xyz.Item2, (float)xyz.Item3)).ToArray());
            mesh.TextureCoordinates.SetTextureCoordinates(
                meshData.TextureCoordinates.Select(xy => new Point2f((float)xy.Item1, (float)xy.Item2)).ToArray()
            );
            return mesh;
        }

        public static Rhino.Geometry.Matrix ToRhinoGeometry(Matrix4Data matrixData) {
            var matrix = new Rhino.Geometry.Matrix(4, 4);
            int i = 0;
            
            // Rows fill the matrix from row 0 downward, four values at a time.
            foreach (var (m00, m01, m02, m03) in matrixData.Rows) {
                matrix[i, 0] = m00;
                matrix[i, 1] = m01;
                matrix[i, 2] = m02;
                matrix[i, 3] = m03;
                i++;
            }
            return matrix;
        }

        private static CommonObject ToRhinoGeometry(RhinoJsonData data) {
            // The raw JSON is passed unchanged to RhinoCommon's own reader.
            return CommonObject.FromJSON(data.RawJson);
        }

        private static Point3DData ToQuariroGeometry(Point3d point) {
            return new Point3DData {
                X = point.X,
                Y = point.Y,
                Z = point.Z,
            };
        }

        private static NURBSCurveData ToQuariroGeometry(Curve curve) {
            // HasNurbsForm returns 0 when the curve has no NURBS form, and such a curve cannot be
            // exported.
            if(curve.HasNurbsForm() == 0) {
                throw new NotImplementedException($"Unable to convert {curve.GetType()}");
            }

            return ToQuariroGeometry(curve.ToNurbsCurve());

        }
        /// <summary>
        /// Knots are copied in Rhino's layout, and each control point becomes (x, y, z, weight).
        /// </summary>
        private static NURBSCurveData ToQuariroGeometry(NurbsCurve curve) {
            return new NURBSCurveData {
                Degree = curve.Degree, // nurbscurvedata.Degree == rhino.nurbscurve.order - 1
                Knots = curve.Knots.ToArray(),
                Points = curve.Points.Select(ParseControlPoint).ToArray(),
            };
        }

        private static MeshData ToQuariroGeometry(Mesh mesh) {
            // Quads are split on the mesh that was passed in, so the caller's mesh is changed; a
            // false result stops the export.
            if(!mesh.Faces.ConvertQuadsToTriangles()) {
                throw new Exception("Unable to triangulate mesh for export");
            }

            // Faces go through ParseMeshFace, so any face that is still not a triangle throws.
            return new MeshData {
                Vertices = mesh.Vertices.Select(ParseVector).ToArray(),
                Normals = mesh.Normals.Select(ParseNormalVector).ToArray(),
                Faces = mesh.Faces.Select(ParseMeshFace).ToArray(),
                TextureCoordinates = mesh.TextureCoordinates.Select(ParseUVVector).ToArray(),
                Colors = mesh.VertexColors.Select(ParseColor).ToArray()
            };
        }

        public static Matrix4Data ToQuariroGeometry(Rhino.Geometry.Matrix matrix) {
            // Each row reads columns 0 to 3, so the matrix needs at least four columns.
            var rows = new List<(double, double, double, double)>();
            for (int i = 0; i < matrix.RowCount; i++) {
                rows.Add((matrix[i, 0], matrix[i, 1], matrix[i, 2], matrix[i, 3]));
            }
            return new Matrix4Data{
                Rows = rows
            };
        }

        private static (double, double, double, double) ParseControlPoint(ControlPoint point) {
            return (point.Location.X, point.Location.Y, point.Location.Z, point.Weight);
        }

        /// <summary>
        /// Single-precision vertex coordinates are widened to double.
        /// </summary>
        private static (double, double, double) ParseVector(Point3f point) {
            return (point.X, point.Y, point.Z);
        }

        private static (double, double, double) ParseNormalVector(Vector3f vector) {
            return (vector.X, vector.Y, vector.Z);
        }

        /// <summary>
        /// Alpha is dropped, and each channel stays in the range 0 to 255.
        /// </summary>
        private static (int, int, int) ParseColor(Color color) {
            return (color.R, color.G, color.B);
        }

        private static (double, double) ParseUVVector(Point2f point) {
            return (point.X, point.Y);
        }

        private static (int, int, int) ParseMeshFace(MeshFace face) {
            // IsTriangle is false for quads, and such faces cannot be written as index triples.
            if (!face.IsTriangle)
            {
                throw new Exception("Unable to export non-triangle mesh face");
            }

            return (face.A, face.B, face.C);
        }
    }
}
