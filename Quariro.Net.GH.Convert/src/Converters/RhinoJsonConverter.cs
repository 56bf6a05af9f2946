/*
 * Serialises Rhino geometry to Rhino's JSON format with options set to Rhino version 7. The JSON
 * is then parsed into a string dictionary and tagged with a DataObjectType chosen from the
 * geometry's runtime type.
 */
using System;
using System.Collections.Generic;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Structures;
using Rhino.FileIO;
using Rhino.Geometry;
using Rhino.Runtime;

namespace Quariro.Net.GH.Convert.Converters;

public class RhinoJsonConverter : IRhinoJsonConverter
{
    public readonly SerializationOptions Rhino7SerializationOpts = new()
    {
        RhinoVersion = 7
    };

    public RhinoJsonData Export(GeometryBase geometry)
    {
        return new RhinoJsonData
        {
            Type = ResolveInnerType(geometry),
            RawJson = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(
                geometry.ToJSON(Rhino7SerializationOpts))
        };
    }

    private static DataObjectType ResolveInnerType(GeometryBase geometry)
    {
        // The checks run in order: SubD, then Brep, then Curve, then Mesh. A single-surface Brep
        // is labelled NURBSSurface, as in BrepConverter, and any Curve subtype is labelled
        // NURBSCurve. Geometry of any other type throws an Exception naming its ObjectType.
        if (geometry is SubD)
        {
            return DataObjectType.SubD;
        }

        if (geometry is Brep brep)
        {
            if (!brep.IsSurface)
            {
                return DataObjectType.Brep;
            }

            return DataObjectType.NURBSSurface;
        }

        if (geometry is Curve)
        {
            return DataObjectType.NURBSCurve;
        }

        if (geometry is Mesh)
        {
            return DataObjectType.Mesh;
        }

        throw new Exception($"Unable to determine Rhino JSON export type for '{geometry.ObjectType}'");
    }
}
