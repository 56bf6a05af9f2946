/*
 * Carries component inputs whose payload type changes with a tag. A DataInput holds a
 * DataInputType and an untyped Data value, and its JSON converter chooses what Data is read into
 * from that tag. ReadTarget maps each tag to a fresh, empty target: a geometry object, a Tekla or
 * Revit operation, a list of such items, a list of primitives, or a list of component attributes.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quariro.Net.Model.Geometry.Internal;
using Quariro.Net.Serialization;

namespace Quariro.Net.Model.Bim
{
    public class DataInputConverter : ContainerConverter<DataInputType, DataInput>
    {
        /// <summary>
        /// Array tags get empty lists, e.g. IntArray gives a List&lt;int&gt; and Points a
        /// List&lt;Point3DData&gt;. Tags not listed here return null, so no target object is
        /// created for them.
        /// </summary>
        protected override object ReadTarget(DataInputType type)
        {
            return type switch
            {
                DataInputType.TeklaOperation => new TeklaOperation(),
                DataInputType.TeklaOperationArray => new List<TeklaOperation>(),
                DataInputType.RevitOperation => new RevitOperation(),
                DataInputType.RevitOperationArray => new List<RevitOperation>(),
                DataInputType.Line => new Quariro.Net.Model.Geometry.LineData(),
                DataInputType.Polyline => new Quariro.Net.Model.Geometry.PolylineData(),
                DataInputType.Curve => new Quariro.Net.Model.Geometry.NURBSCurveData(),
                DataInputType.Vector => new Quariro.Net.Model.Geometry.Vector3DData(),
                DataInputType.Plane => new Quariro.Net.Model.Geometry.Internal.PlaneData(),
                DataInputType.Point => new Quariro.Net.Model.Geometry.Point3DData(),
                DataInputType.Points => new List<Quariro.Net.Model.Geometry.Point3DData>(),
                DataInputType.DoubleArray => new List<double>(),
                DataInputType.IntArray => new List<int>(),
                DataInputType.StringArray => new List<string>(),
                DataInputType.ComponentAttribute => new List<ComponentAttribute>(),
                _ => null
            };
        }
    }

    /// <summary>
    /// Pairs a key with an untyped value and an AttributeType tag describing that value.
    /// </summary>
    public class ComponentAttribute
    {
        public string Key { get; set; }
        public object Value { get; set; }
        public AttributeType AttributeType { get; set; }
    }


    /// <summary>
    /// Represents an input for a component.
    /// </summary>
    [JsonConverter(typeof(DataInputConverter))]
    public class DataInput : IDataInput, Quariro.Net.Model.Abstractions.IContainer<DataInputType>
    {
        /// <summary>
        /// Selects the target that DataInputConverter creates when Data is read from JSON.
        /// </summary>
        public DataInputType Type { get; set; }
        /// <summary>
        /// Its runtime type follows Type, e.g. a List&lt;double&gt; for DoubleArray.
        /// </summary>
        public object Data { get; set; }
        public string? Name { get; set; }
        public string? Instructions { get; set; }
    }
}
