/*
 * Enumerates the value kinds an IDataInput can hold, from scalars and arrays to geometry and Tekla
 * or Revit operations, numbered 0 to 18 by position.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Quariro.Net.Model.Abstractions;

namespace Quariro.Net.Model.Bim {
  public enum DataInputType {
    TeklaOperation,
    TeklaOperationArray,
    String,
    Double,
    Integer,
    Boolean,
    Curve,
    Line,
    Polyline,
    Vector,
    Plane,
    Point,
    Points,
    DoubleArray,
    IntArray,
    StringArray,
    RevitOperation,
    RevitOperationArray,
    ComponentAttribute
  }
}
