/*
 * Declares a single-method contract that turns Rhino geometry into RhinoJsonData.
 */
using System;
using Quariro.Net;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Structures;
using Rhino.Geometry;

namespace Quariro.Net.GH.Convert.Converters
{
    public interface IRhinoJsonConverter
    {
        RhinoJsonData Export(GeometryBase geometry);
    }
}
