/*
 * Converts linear dimensions between DimensionLineGoo and DimensionLineData. The line's endpoints
 * are stored as coordinate triples together with the text and size, and the line is rebuilt from
 * those triples; all members are static and keep no state.
 */
using Quariro.Net.GH.Types;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Structures;
using DataObject = Quariro.Net.Model.Structures.DataObject;

namespace Quariro.Net.GH.Convert.Converters;

public class DimensionConverter
{
    public static DataObject ToCaltalor(DimensionLineGoo dimension)
    {
        return new DataObject
        {
            Type = DataObjectType.DimensionLine,
            Data = FromRhino(dimension.Value)
        };
    }

    private static DimensionLineData FromRhino(IDimensionLine value)
    {
        return new DimensionLineData
        {
            From = (value.Line.From.X, value.Line.From.Y, value.Line.From.Z),
            To = (value.Line.To.X, value.Line.To.Y, value.Line.To.Z),
            Text = value.Text,
            Size = value.Size
        };
    }

    public static DimensionLineGoo ToGrasshopper(DataObject dataObject)
    {
        // Any payload other than DimensionLineData is rejected with a GrasshopperTypeError that
        // carries the DataObject and the payload's type name.
        if (dataObject.Data is not DimensionLineData data)
        {
            throw new GrasshopperTypeError(dataObject,
                $"Invalid cast from {dataObject.Data.GetType()}");
        }

        return new DimensionLineGoo(ToRhino(data));
    }

    private static DimensionLine ToRhino(DimensionLineData d)
    {
        // The DimensionLine constructor takes the line, then Size, then Text.
        return new DimensionLine(
            new Rhino.Geometry.Line(
                new(d.From.Item1, d.From.Item2, d.From.Item3),
                new Rhino.Geometry.Point3d(d.To.Item1, d.To.Item2, d.To.Item3)),
            d.Size,
            d.Text);
    }
}
