/*
 * Converts angular dimensions between Grasshopper goo and DimensionAngularData in both directions.
 * The arc is stored as its centre, its plane's X and Y axes, its radius and its start and end
 * angles, together with the text and size. ToRhino rebuilds a plane, a circle and then an arc from
 * those values, so a round trip keeps each stored field. ToGrasshopper throws GrasshopperTypeError
 * when the payload is any other type.
 */
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Structures;
using DataObject = Quariro.Net.Model.Structures.DataObject;

namespace Quariro.Net.GH.Convert.Converters;

public class DimensionAngularConverter
{
    public DataObject ToCaltalor(Quariro.Net.GH.Types.DimensionAngularGoo goo)
    {
        return new DataObject
        {
            Type = DataObjectType.DimensionAngular,
            Data = FromRhino(goo.Value)
        };
    }

    private static DimensionAngularData FromRhino(Quariro.Net.GH.Types.IDimensionAngular value)
    {
        var result = new DimensionAngularData();
        result.Center = (value.Arc.Center.X, value.Arc.Center.Y, value.Arc.Center.Z);
        result.XAxis = (value.Arc.Plane.XAxis.X, value.Arc.Plane.XAxis.Y, value.Arc.Plane.XAxis.Z);
        result.YAxis = (value.Arc.Plane.YAxis.X, value.Arc.Plane.YAxis.Y, value.Arc.Plane.YAxis.Z);
        result.Radius = value.Arc.Radius;
        // The start and end angles are measured in the arc's plane from its X axis. ToRhino reuses
        // them directly as the arc's angle interval.
        result.MinAngle = value.Arc.StartAngle;
        result.MaxAngle = value.Arc.EndAngle;
        result.Text = value.Text;
        result.Size = value.Size;
        return result;
    }

    public Quariro.Net.GH.Types.DimensionAngularGoo ToGrasshopper(
        DataObject dataObject)
    {
        if (dataObject.Data is not DimensionAngularData data)
        {
            throw new GrasshopperTypeError(dataObject,
                $"Invalid cast from {dataObject.Data.GetType()}");
        }

        return new Quariro.Net.GH.Types.DimensionAngularGoo(ToRhino(data));
    }

    private static Quariro.Net.GH.Types.DimensionAngular ToRhino(DimensionAngularData d)
    {
        // The plane is built from the origin and two axis vectors, and Rhino derives its Z axis.
        // The DimensionAngular constructor takes Size before Text.
        return new Quariro.Net.GH.Types.DimensionAngular(
            new Rhino.Geometry.Arc(
                new Rhino.Geometry.Circle(
                    new Rhino.Geometry.Plane(
                        new(d.Center.Item1, d.Center.Item2, d.Center.Item3),
                        new Rhino.Geometry.Vector3d(d.XAxis.Item1, d.XAxis.Item2, d.XAxis.Item3),
                        new Rhino.Geometry.Vector3d(d.YAxis.Item1, d.YAxis.Item2, d.YAxis.Item3)),
                    d.Radius),
                new Rhino.Geometry.Interval(d.MinAngle, d.MaxAngle)),
            d.Size,
            d.Text);
    }
}
