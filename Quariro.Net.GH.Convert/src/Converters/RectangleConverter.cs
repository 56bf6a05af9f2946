/*
 * Converts Grasshopper rectangles to RectangleData and back. The rectangle's plane is stored as an
 * optional matrix, which is null for WorldXY. Its extent is stored both as a width and height and
 * as X and Y intervals in plane coordinates. The forward path adds generic and material attributes
 * when the goo carries them, and the reverse path rebuilds the plane and intervals and casts the
 * result into a GH_Rectangle.
 */
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Types.Augment;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Model.Structures;
using Rhino.Geometry;
using DataObject = Quariro.Net.Model.Structures.DataObject;

namespace Quariro.Net.GH.Convert.Converters;

public class RectangleConverter : IRectangleConverter
{
    private readonly IAugmenter _augmenter;

    public RectangleConverter(IAugmenter augmenter)
    {
        _augmenter = augmenter;
    }

    public DataObject ToCaltalor(GH_Rectangle rectangle)
    {
        var converted = FromRhino(rectangle.Value);
        if (rectangle is IAugmentedGoo augmentable) _augmenter.AugmentGeneric(converted, augmentable);
        if (rectangle is IAugmentedMaterialGoo augmentableMaterial) _augmenter.AugmentMaterial(converted, augmentableMaterial);

        return new DataObject
        {
            Type = DataObjectType.Rectangle,
            Data = converted
        };
    }

    public GH_Rectangle ToGrasshopper(DataObject dataObject)
    {
        if (dataObject.Data is not RectangleData data)
        {
            throw new GrasshopperTypeError(dataObject,
                $"Invalid cast from {dataObject.Data.GetType()}");
        }

        var result = new GH_Rectangle();
        result.CastFrom(ToRhino(data));
        return result;
    }

    private RectangleData FromRhino(Rectangle3d rectangle)
    {
        return new RectangleData
        {
            Width = rectangle.Width,
            Height = rectangle.Height,
            XInterval = (rectangle.X.Min, rectangle.X.Max),
            YInterval = (rectangle.Y.Min, rectangle.Y.Max),
            Matrix = MatrixConverter.ToCaltalor(rectangle.Plane)
        };
    }

    private Rectangle3d ToRhino(RectangleData data) => new Rectangle3d(
        data.Matrix == null ? Plane.WorldXY : MatrixConverter.ToRhinoPlane(data.Matrix),
        GetInterval(data.Width, data.XInterval),
        GetInterval(data.Height, data.YInterval)
    );

    private Interval GetInterval(double? size, (double, double) interval)
    {
        // An interval of exactly (0, 0) is treated as absent, and the size is then used starting
        // from 0. For example, XInterval (0, 0) with Width 5 gives Interval(0, 5), while XInterval
        // (-2, 3) is used as it is and Width is ignored. In the absent case the size must have a
        // value, or .Value throws InvalidOperationException.
        if (interval != (0, 0))
        {
            return ToRhino(interval);
        }

        return new Interval(0, size.Value);
    }

    private Interval ToRhino((double, double) interval)
    {
        return new Interval(interval.Item1, interval.Item2);
    }
}
