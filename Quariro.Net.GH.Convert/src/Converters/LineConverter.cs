/*
 * Converts Rhino lines between Grasshopper line goo and shared-model LineData wrapped in a
 * DataObject. Outgoing, the endpoints become coordinate tuples, and the injected augmenter then
 * adds generic and material attributes when the goo implements the matching interfaces. Incoming,
 * only LineData payloads are accepted, and they are rebuilt as points and cast into a fresh goo.
 */
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Types;
using Quariro.Net.GH.Types.Augment;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Structures;
using Rhino.Geometry;
using DataObject = Quariro.Net.Model.Structures.DataObject;

namespace Quariro.Net.GH.Convert.Converters;

public class LineConverter : ILineConverter
{
    private readonly IAugmenter _augmenter;

    public LineConverter(IAugmenter augmenter)
    {
        _augmenter = augmenter;
    }

    /// <summary>
    /// Attributes and material are attached after the endpoints are set, to the same data object
    /// that is returned.
    /// </summary>
    public DataObject ToCaltalor(GH_Line line)
    {
        var data = LineToLineData(line.Value);
        // The two checks are independent, so a goo implementing both interfaces gets both
        // augmentations, generic first.
        if (line is IAugmentedGoo augmentable) _augmenter.AugmentGeneric(data, augmentable);
        if (line is IAugmentedMaterialGoo augmentableMaterial) _augmenter.AugmentMaterial(data, augmentableMaterial);
        
        return new DataObject
        {
            Type = DataObjectType.Line,
            Data = data
        };
    }

    public GH_Line ToGrasshopper(DataObject dataObject)
    {
        if (dataObject.Data is not LineData data)
        {
            throw new GrasshopperTypeError(dataObject,
                $"Invalid cast from {dataObject.Data.GetType()}");
        }

        // The goo is filled via CastFrom rather than a constructor; its success result is not
        // checked.
        var line = new GH_Line();
        line.CastFrom(LineDataToLine(data));
        return line;
    }

    /// <summary>
    /// Public and augmenter-free, so it gives bare endpoints when called on its own; e.g.
    /// (0,0,0)-(1,2,3) becomes From (0,0,0), To (1,2,3).
    /// </summary>
    public LineData LineToLineData(Line line)
    {
        return new LineData
        {
            From = (line.FromX, line.FromY, line.FromZ),
            To = (line.ToX, line.ToY, line.ToZ)
        };
    }

    private Line LineDataToLine(LineData line)
    {
        return new Line(TupleToPoint3d(line.From), TupleToPoint3d(line.To));
    }

    private Point3d TupleToPoint3d((double X, double Y, double Z) point)
    {
        return new Point3d(point.X, point.Y, point.Z);
    }
}
