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
    /// Converts Grasshopper rectangles to and from the caltalor schema.
    /// </summary>
    public interface IRectangleConverter
    {
        /// <summary>
        /// Converts a rectangle into a DataObject with caltalor schema
        /// </summary>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        DataObject ToCaltalor(GH_Rectangle rectangle);

        /// <summary>
        /// Converts a DataObject into a rectangle
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        GH_Rectangle ToGrasshopper(DataObject dataObject);
    }
}
