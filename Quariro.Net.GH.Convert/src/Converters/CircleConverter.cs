/*
 * Turns a Grasshopper circle into a NURBSCurve DataObject by converting it to a NURBS curve and
 * passing that to RhinoTypeConverter.ExportToQuariro.
 */
using Grasshopper.Kernel.Types;
using Quariro.Net.Model.Structures;
using DataObject = Quariro.Net.Model.Structures.DataObject;

namespace Quariro.Net.GH.Convert.Converters;

public class CircleConverter
{
    public static DataObject ToCaltalor(GH_Circle goo)
    {
        return new DataObject
        {
            Type = DataObjectType.NURBSCurve,
            Data = RhinoTypeConverter.ExportToQuariro(goo.Value.ToNurbsCurve())
        };
    }
}
