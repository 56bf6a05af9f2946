/*
 * Tags the kind of value a data object carries, from plain scalars and JSON to geometry and
 * annotation types, with explicit numbers from 1 to 28.
 */
using System;

namespace Quariro.Net.Model.Structures
{
    public enum DataObjectType
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 of an unset field matches no member.
        /// </summary>
        Boolean = 1,
        Double = 2,
        String = 3,
        Integer = 4,
        Null = 5,
        JsonObject = 6,
        JsonArray = 7,
        RhinoJson = 8,
        Arrow = 9,
        Asset = 10,
        Box = 11,
        Brep = 12,
        Line = 13,
        Mesh = 14,
        NURBSCurve = 15,
        NURBSSurface = 16,
        Point3D = 17,
        Polyline = 18,
        Rectangle = 19,
        Sphere = 20,
        Sprite = 21,
        Text3D = 22,
        SubD = 23,
        DimensionLine = 24,
        Tag = 25,
        Arrow2 = 26,
        DimensionAngular = 27,
        Legend = 28
    }
}
