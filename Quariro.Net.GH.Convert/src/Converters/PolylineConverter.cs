/*
 * Converts Grasshopper curves that hold a PolylineCurve to PolylineData and back. The forward path
 * copies every vertex and the closed flag, then adds generic and material attributes when the goo
 * carries them. The reverse path builds a PolylineCurve from the stored points and casts it into a
 * new GH_Curve. Any other curve type, or any other payload type, raises a GrasshopperTypeError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Convert;
using Quariro.Net.GH.Types.Augment;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Structures;
using Rhino.Geometry;
using DataObject = Quariro.Net.Model.Structures.DataObject;

namespace Quariro.Net.GH.Convert.Converters;

public class PolylineConverter : IPolylineConverter
{
    private readonly IAugmenter _augmenter;

    public PolylineConverter(IAugmenter augmenter)
    {
        _augmenter = augmenter;
    }

    public DataObject ToCaltalor(GH_Curve polyline)
    {
        // Only a PolylineCurve value is accepted; any other curve type falls through to the error
        // below.
        if (polyline.Value is PolylineCurve pline)
        {
            var data = PolylineCurveToPolylineData(pline);
            if (polyline is IAugmentedGoo augmentable) _augmenter.AugmentGeneric(data, augmentable);
            if (polyline is IAugmentedMaterialGoo augmentableMaterial) _augmenter.AugmentMaterial(data, augmentableMaterial);

            return new DataObject
            {
                Type = DataObjectType.Polyline,
                Data = data
            };
        }

        throw new GrasshopperTypeError(polyline, $"Expected PolylineCurve value, got '{polyline.Value}'");
    }

    public GH_Curve ToGrasshopper(DataObject dataObject)
    {
        if (dataObject.Data is not PolylineData data)
        {
            throw new GrasshopperTypeError(dataObject,
                $"Invalid cast from {dataObject.Data.GetType()}");
        }

        var curve = new GH_Curve();
        // ToRhinoGeometry reads only Points, so whether the rebuilt curve is closed depends on
        // whether its first and last stored points coincide.
        curve.CastFrom(ToRhinoGeometry(data));
        return curve;
    }

    private PolylineCurve ToRhinoGeometry(PolylineData polyline)
    {
        return new PolylineCurve(polyline.Points.Select(p => new Point3d(p.X, p.Y, p.Z)));
    }

    public PolylineData PolylineCurveToPolylineData(PolylineCurve curve)
    {
        var points = new List<(double, double, double)>();
        // For a closed polyline, PointCount includes the repeated end point; a closed triangle,
        // for example, gives four points with the last equal to the first.
        for (var i = 0; i < curve.PointCount; i++)
        {
            var point = curve.Point(i);
            points.Add((point.X, point.Y, point.Z));
        }

        return new PolylineData
        {
            Closed = curve.IsClosed,
            Points = points,
        };
    }
}
