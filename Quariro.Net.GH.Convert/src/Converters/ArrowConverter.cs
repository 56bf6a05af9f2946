/*
 * Converts arrows between the Grasshopper goo wrapper and the model's Arrow2Data, in both
 * directions. Export reads the arrow line's two endpoints as coordinate triples, adds its text and
 * size, and tags the result as Arrow2. Import accepts only Arrow2Data payloads and rebuilds a
 * Rhino line and an Arrow from them.
 */
using System;
using System.Linq;
using Rhino.Geometry;
using Quariro.Net.GH.Convert;
using Quariro.Net.Model.Structures;
using Quariro.Net.GH.Types;
using Quariro.Net.Model.Geometry;

namespace Quariro.Net.GH.Convert.Converters
{
    public class ArrowConverter
    {
        public DataObject ToCaltalor(ArrowGoo goo) {
            return new DataObject {
                Type = DataObjectType.Arrow2,
                Data = FromRhino(goo.Value)
            };
        }

        static Arrow2Data FromRhino(IArrow value) {
            return new Arrow2Data {
                From = (value.Line.From.X, value.Line.From.Y, value.Line.From.Z),
                To = (value.Line.To.X, value.Line.To.Y, value.Line.To.Z),
                Text = value.Text,
                Size = value.Size
            };
        }

        public ArrowGoo ToGrasshopper(DataObject dataObject) {
            if(dataObject.Data is Arrow2Data arrow) {
                return new ArrowGoo(ToRhino(arrow));
            }
            else {
                // Any other payload type fails here, and its runtime type is named in the message.
                throw new GrasshopperTypeError(dataObject, $"Invalid cast from {dataObject.Data.GetType()}");
            }
        }

        static Arrow ToRhino(Arrow2Data d) {
            return new Arrow(
                new Line(d.From.Item1, d.From.Item2, d.From.Item3, d.To.Item1, d.To.Item2, d.To.Item3),
                d.Size,
                d.Text,
                null
            );
        }
    }
}
