/*
 * Converts boxes between Grasshopper and the model's BoxData. A box is stored as its plane, turned
 * into a matrix, plus three (min, max) pairs measured in that plane. Import rebuilds the plane
 * from the matrix and falls back to the world XY plane when there is none. The augmented path
 * carries id, key, layers, shadow, visibility and material both ways, while the plain GH_Box path
 * carries geometry only.
 */
namespace Quariro.Net.GH.Convert.Converters
{
    using Quariro.Net.Model.Geometry;
    using Quariro.Net.GH.Types.Augment;
    using Grasshopper.Kernel.Types;

    using Interval = Rhino.Geometry.Interval;
    using Quariro.Net.Model.Structures;

    public static class BoxConverter
    {
        public static DataObject ToCaltalor(GH_Box box) {
            return new DataObject() {
                Type = DataObjectType.Box,
                Data = FromRhino(box.Value)
            };
        }

        public static DataObject ToCaltalor(AugmentedBoxGoo box) {
            var data = FromRhino(box.Value);
            data.Id = box.Id;
            data.Key = box.Key;
            data.Layers = box.Layers;
            data.ReceiveShadow = box.ReceiveShadow;
            data.CastShadow = box.CastShadow;
            data.Visible = box.Visible;
            // These properties are copied by hand here rather than through Augmenter; FromRhino
            // has already set the matrix from the box plane.
            data.Material = box.Material;

            return new DataObject() {
                Type = DataObjectType.Box,
                Data = data
            };
        }

        public static AugmentedBoxGoo ToGrasshopper(DataObject dataObject) {
            if (dataObject.Data is BoxData data) {
                var goo = new AugmentedBoxGoo();
                // The geometry is set on a fresh goo through CastFrom before the properties are
                // assigned.
                goo.CastFrom(ToRhino(data));
                goo.Id = data.Id;
                goo.Key = data.Key;
                goo.Layers = data.Layers;
                goo.ReceiveShadow = data.ReceiveShadow;
                goo.CastShadow = data.CastShadow;
                goo.Visible = data.Visible;
                goo.Material = data.Material;
                return goo;
            }
            else {
                throw new GrasshopperTypeError(dataObject, $"Invalid cast from {dataObject.Data.GetType()}");
            }
        }

        public static Rhino.Geometry.Box ToRhino(BoxData data) {
            return new Rhino.Geometry.Box(
                data.Matrix == null ? Rhino.Geometry.Plane.WorldXY : MatrixConverter.ToRhinoPlane(data.Matrix),
                ToRhino(data.XInterval),
                ToRhino(data.YInterval),
                ToRhino(data.ZInterval)
            );
        }

        /// <summary>
        /// The tuple is read as (min, max), the order FromRhino writes it, so (-1, 2) becomes an
        /// interval from -1 to 2.
        /// </summary>
        private static Interval ToRhino((double, double) interval) {
            return new Interval(interval.Item1, interval.Item2);
        }

        public static BoxData FromRhino(Rhino.Geometry.Box box) {
            var data = new BoxData();

            var interval = box.X;
            data.XInterval = (interval.Min, interval.Max);
            interval = box.Y;
            data.YInterval = (interval.Min, interval.Max);
            interval = box.Z;
            data.ZInterval = (interval.Min, interval.Max);

            data.Matrix = MatrixConverter.ToCaltalor(box.Plane);

            return data;
        }
    }
}
