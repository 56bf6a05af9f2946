/*
 * Wraps values bound for a model as named IDataInput records, with the compile-time type of the
 * argument choosing the overload and so the DataInputType tag. Lines and polylines pass through
 * converters held in static fields, which are built once around one shared Augmenter. Points are
 * exported one by one. The Extend helpers serve optional inputs: each adds an entry to the
 * caller's list only when its source is non-empty, taking the element at the given index or, past
 * the end, the last one.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Quariro.Net.GH.Convert.Converters;
using Quariro.Net.GH.Types;
using Quariro.Net.Model.Bim;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;
using Newtonsoft.Json.Linq;
using Rhino;
using Rhino.Geometry;

namespace Quariro.Net.GH.Convert
{
    public static class DataInputConverter
    {
        /// <summary>
        /// Both converters below share this instance. Static field initializers run in text order,
        /// so this field must stay above them, or they would receive null.
        /// </summary>
        private static readonly Augmenter _augmenter = new Augmenter();
        private static readonly ILineConverter _lineConverter = new LineConverter(_augmenter);
        private static readonly IPolylineConverter _polylineConverter = new PolylineConverter(_augmenter);

        /// <summary>
        /// This is the fallback for types without a dedicated overload, and it leaves Type at its
        /// default value. C# prefers the non-generic overloads below when the argument's static
        /// type matches one of them exactly.
        /// </summary>
        public static IDataInput CreateDataInput<T>(T data, string name)
        {
            return new DataInput
            {
                Name = name,
                Data = data
            };
        }

        public static IDataInput CreateDataInput(int data, string name)
        {
            return new DataInput
            {
                Name = name,
                Data = data,
                Type = DataInputType.Integer
            };
        }

        public static IDataInput CreateDataInput(double data, string name)
        {
            return new DataInput
            {
                Name = name,
                Data = data,
                Type = DataInputType.Double
            };
        }

        public static IDataInput CreateDataInput(List<double> data, string name)
        {
            return new DataInput
            {
                Name = name,
                Data = data,
                Type = DataInputType.DoubleArray
            };
        }

        public static IDataInput CreateDataInput(bool data, string name)
        {
            return new DataInput
            {
                Name = name,
                Data = data,
                Type = DataInputType.Boolean
            };
        }

        /// <summary>
        /// Unwrapping to a plain string sends the call to the string overload, so the entry is
        /// tagged String.
        /// </summary>
        public static IDataInput CreateDataInput(GH_String data, string name)
        {
            return CreateDataInput(data.Value, name);
        }

        /// <summary>
        /// Dispatches on the runtime type. The pattern variables have the static types LineCurve
        /// and PolylineCurve, so these calls bind to those overloads rather than back to this one.
        /// Any other curve kind, such as an arc or a NURBS curve, throws NotImplementedException.
        /// </summary>
        public static IDataInput CreateDataInput(Curve data, string name)
        {
            if (data is LineCurve lineData)
            {
                return CreateDataInput(lineData, name);
            }
            else if (data is PolylineCurve plineData)
            {
                return CreateDataInput(plineData, name);
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        public static IDataInput CreateDataInput(PolylineCurve data, string name)
        {
            return new DataInput
            {
                Name = name,
                Data = _polylineConverter.PolylineCurveToPolylineData(data),
                Type = DataInputType.Polyline
            };
        }

        public static IDataInput CreateDataInput(LineCurve data, string name)
        {
            // Only the underlying Line segment goes to the converter, not the curve object.
            return new DataInput
            {
                Name = name,
                Data = _lineConverter.LineToLineData(data.Line),
                Type = DataInputType.Line
            };
        }

        /// <summary>
        /// The points are exported eagerly into a new list, so the set of stored items is fixed
        /// when this call returns.
        /// </summary>
        public static IDataInput CreateDataInput(IEnumerable<Point3d> data, string name)
        {
            var points = new List<Object>();
            foreach (var pt in data)
            {
                points.Add(RhinoTypeConverter.ExportToQuariro(pt));
            }

            return new DataInput
            {
                Name = name,
                Data = points,
                Type = DataInputType.Points
            };
        }

        public static IDataInput CreateDataInput(string data, string name)
        {
            return new DataInput()
            {
                Name = name,
                Data = data,
                Type = DataInputType.String
            };
        }

        /// <summary>
        /// Stores the sequence as given, without copying it, so a deferred query stays deferred
        /// inside the entry.
        /// </summary>
        public static IDataInput CreateDataInput(IEnumerable<string> data, string name)
        {
            return new DataInput()
            {
                Name = name,
                Data = data,
                Type = DataInputType.StringArray
            };
        }

        public static IDataInput CreateDataInput(TeklaOperation data, string name)
        {
            return new DataInput
            {
                Name = name,
                Data = data,
                Type = DataInputType.TeklaOperation
            };
        }

        public static IDataInput CreateDataInput(IEnumerable<TeklaOperation> data, string name)
        {
            return new DataInput
            {
                Name = name,
                Data = data,
                Type = DataInputType.TeklaOperationArray
            };
        }

        public static IDataInput CreateDataInput<T>(IEnumerable<T> data, string name)
        {
            return new DataInput
            {
                Name = name,
                Data = data
            };
        }

        public static IDataInput CreateDataInput(List<Model.Bim.ComponentAttribute> data, string name)
        {
            return new DataInput
            {
                Name = name,
                Data = data,
                Type = DataInputType.ComponentAttribute
            };
        }

        /// <summary>
        /// T is a type parameter here, so the call below binds to the generic
        /// CreateDataInput&lt;T&gt;(T, string) whatever T is at run time, and the entry's Type
        /// stays at its default.
        /// </summary>
        public static void ExtendTeklaInputsWithOptionalSource<T>(List<IDataInput> inputList, IEnumerable<T> source, int index, string name)
        {
            if (source.Count() > 0)
            {
                inputList.Add(CreateDataInput(
                                source.GetIndexOrLast(index),
                                name));
            }
        }

        /// <summary>
        /// Unwraps the goo's Value before building the entry. An empty source adds nothing.
        /// </summary>
        public static void ExtendTeklaInputsWithOptionalOperationSource(List<IDataInput> inputList, IEnumerable<TeklaOperationGoo> source, int index, string name)
        {
            if (source.Count() > 0)
            {
                var teklaOp = source.GetIndexOrLast(index).Value;
                inputList.Add(CreateDataInput(
                                teklaOp,
                                name));
            }
        }

        public static void ExtendTeklaInputsWithOptionalOperationSource(List<IDataInput> inputList, IEnumerable<TeklaOperation> source, int index, string name)
        {
            if (source.Count() > 0)
            {
                var teklaOp = source.GetIndexOrLast(index);
                inputList.Add(CreateDataInput(
                                teklaOp,
                                name));
            }
        }

        /// <summary>
        /// Takes one string by index. For example, sources [a, b] with index 4 add an entry holding
        /// b.
        /// </summary>
        public static void ExtendTeklaInputsWithOptionalStringSource(List<IDataInput> inputList, IEnumerable<GH_String> source, int index, string name)
        {
            if (source.Count() > 0)
            {
                var str = source.GetIndexOrLast(index).Value;
                inputList.Add(CreateDataInput(
                                str,
                                name));
            }
        }

        /// <summary>
        /// Takes every string and ignores position. The Select is lazy, so the stored StringArray
        /// reads source again each time it is enumerated.
        /// </summary>
        public static void ExtendTeklaInputsWithOptionalStringArraySource(List<IDataInput> inputList, IEnumerable<GH_String> source, string name)
        {
            if (source.Count() > 0)
            {
                var strArray = source.Select(BIMGeometryConverter.GetStringFromGoo);
                inputList.Add(CreateDataInput(strArray, name));
            }
        }

        /// <summary>
        /// The chosen curve goes through the Curve overload, so only line and polyline curves are
        /// accepted.
        /// </summary>
        public static void ExtendTeklaInputsWithOptionalRangeSource(List<IDataInput> inputList, List<Curve> source, int index, string name)
        {
            if (source.Count() > 0)
            {
                var ogCurve = source.GetIndexOrLast(index);
                inputList.Add(CreateDataInput(ogCurve, name));
            }
        }

        /// <summary>
        /// An index past the end is clamped to the last element: with three items, index 1 gives
        /// the second and index 7 gives the third. An empty sequence makes Last throw
        /// InvalidOperationException, and each caller here guards against that with a Count check.
        /// A negative index makes ElementAt throw ArgumentOutOfRangeException. The sequence may be
        /// enumerated more than once.
        /// </summary>
        public static T GetIndexOrLast<T>(this IEnumerable<T> list, int index)
        {
            return list.Count() <= index
                ? list.Last()
                : list.ElementAt(index);
        }
    }
}
