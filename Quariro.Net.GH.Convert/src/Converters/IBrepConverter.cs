using System;
using Grasshopper.Kernel.Types;
using log4net;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Model.Structures;
using Rhino.Geometry;

namespace Quariro.Net.GH.Convert.Converters
{
    /// <summary>
    /// A brep can be exported in two schemas, so callers choose between ToCaltalor and ExportToRhino
    /// according to the receiver.
    /// </summary>
    public interface IBrepConverter
    {
        /// <summary>
        /// Converts a brep into a DataObject with caltalor schema
        /// </summary>
        /// <param name="brep"></param>
        /// <returns></returns>
        DataObject ToCaltalor(GH_GeometricGoo<Brep> brep);


        /// <summary>
        /// Converts a brep into a DataObject with Rhino schema
        /// </summary>
        /// <param name="brep"></param>
        /// <returns></returns>
        DataObject ExportToRhino(GH_GeometricGoo<Brep> brep);
    }
}
