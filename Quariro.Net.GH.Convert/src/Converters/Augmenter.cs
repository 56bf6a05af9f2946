/*
 * Copies shared display properties from augmented Grasshopper goo onto model objects: id, key,
 * layers, shadow and visibility flags and an optional transform, with the material handled by a
 * separate call.
 */
namespace Quariro.Net.GH.Convert.Converters
{
    using Quariro.Net.GH.Types.Augment;
    using Quariro.Net.Model.Geometry;
    using Quariro.Net.Model.Geometry.Abstractions;
    using Rhino.Geometry;
    using Quariro.Net.Model.Geometry.Internal;

    public class Augmenter : IAugmenter
    {
        public void AugmentGeneric<T>(T data, IAugmentedGoo props)
            where T: IGenericObject {
            data.Id = props.Id;
            data.Key = props.Key;
            data.Layers = props.Layers;
            data.ReceiveShadow = props.ReceiveShadow;
            data.CastShadow = props.CastShadow;
            data.Visible = props.Visible;
            // A missing matrix stays null; otherwise RhinoTypeConverter turns it into the model's
            // matrix form.
            data.Matrix = props.Matrix == null ? null : RhinoTypeConverter.ToQuariroGeometry(props.Matrix);
        }

        public void AugmentMaterial<T>(T data, IAugmentedMaterialGoo props)
            where T: IGenericMaterialObject {
            data.Material = props.Material;
        }
    }
}
