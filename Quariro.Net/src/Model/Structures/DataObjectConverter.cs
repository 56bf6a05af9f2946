/*
 * Chooses which concrete geometry data object to create for a DataObjectType value. ReadTarget
 * returns a new, empty instance of the matching Geometry class, for example a Geometry.MeshData
 * for DataObjectType.Mesh. It does not fill in any fields. Any value that matches no case gives
 * null. A new DataObjectType value that is not added to the switch falls through to null. The rest
 * of the conversion belongs to the ContainerConverter base class.
 */
namespace Quariro.Net.Model.Structures
{
    public class DataObjectConverter : Serialization.ContainerConverter<
        DataObjectType, 
        DataObject
        >
    {
        protected override object? ReadTarget(DataObjectType type)
        {
            return type switch
            {
                DataObjectType.RhinoJson => new Geometry.RhinoJsonData(),
                DataObjectType.Arrow => new Geometry.ArrowData(),
                DataObjectType.Asset => new Geometry.AssetData(),
                DataObjectType.Box => new Geometry.BoxData(),
                DataObjectType.Brep => new Geometry.BrepData(),
                DataObjectType.Line => new Geometry.LineData(),
                DataObjectType.Mesh => new Geometry.MeshData(),
                DataObjectType.NURBSCurve => new Geometry.NURBSCurveData(),
                DataObjectType.NURBSSurface => new Geometry.NURBSSurfaceData(),
                DataObjectType.Point3D => new Geometry.Point3DData(),
                DataObjectType.Polyline => new Geometry.PolylineData(),
                DataObjectType.Rectangle => new Geometry.RectangleData(),
                DataObjectType.Sphere => new Geometry.SphereData(),
                DataObjectType.Sprite => new Geometry.SpriteData(),
                DataObjectType.Text3D => new Geometry.Text3DData(),
                DataObjectType.DimensionLine => new Geometry.DimensionLineData(),
                DataObjectType.Tag => new Geometry.TagData(),
                DataObjectType.Arrow2 => new Geometry.Arrow2Data(),
                DataObjectType.DimensionAngular => new Geometry.DimensionAngularData(),
                DataObjectType.Legend => new Geometry.LegendData(),
                _ => null
            };
        }
    }
}
