namespace Quariro.Net.GH.Convert.Converters
{
    using System;
    using System.Runtime.CompilerServices;
    using global::Grasshopper.Kernel;
    using global::Grasshopper.Kernel.Types;
    using global::Rhino.FileIO;
    using global::Rhino.Geometry;
    using global::Rhino.Runtime;
    using Quariro.Net.Model.Structures;
    using Line = global::Rhino.Geometry.Line;
    using Point3d = global::Rhino.Geometry.Point3d;
    using Vector3d = global::Rhino.Geometry.Vector3d;

    public class ArcConverter
    {
        /// <summary>
        /// An arc has no case of its own in ExportToQuariro, so it is turned into a NURBS curve to
        /// reach the curve path.
        /// </summary>
        public static DataObject ToCaltalor(GH_Arc goo) {
            return new DataObject() {
                Type = DataObjectType.NURBSCurve,
                Data = RhinoTypeConverter.ExportToQuariro(goo.Value.ToNurbsCurve())
            };
        }
    }
}
