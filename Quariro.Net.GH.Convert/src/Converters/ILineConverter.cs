using Grasshopper.Kernel.Types;
using log4net;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Model.Structures;
using Rhino.Geometry;

namespace Quariro.Net.GH.Convert.Converters
{
    /// <summary>
    /// Converts Grasshopper lines to and from the caltalor schema.
    /// </summary>
    public interface ILineConverter
    {
        /// <summary>
        /// Converts a line into a DataObject with caltalor schema
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        DataObject ToCaltalor(GH_Line line);

        /// <summary>
        /// Converts a DataObject into a line
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        GH_Line ToGrasshopper(DataObject dataObject);

        /// <summary>
        /// Helper method to convert a line into lineData
        /// </summary>
        /// <returns>LineData</returns>
        LineData LineToLineData(Line line);
    }
}
