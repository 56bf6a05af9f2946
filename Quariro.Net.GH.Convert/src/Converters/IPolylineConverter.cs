using Grasshopper.Kernel.Types;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Model.Structures;
using Rhino.Geometry;

namespace Quariro.Net.GH.Convert.Converters
{
    /// <summary>
    /// Converts polylines to and from the caltalor schema; the polyline is passed in and returned as
    /// a general GH_Curve.
    /// </summary>
    public interface IPolylineConverter
    {
        /// <summary>
        /// Converts a polyline into a DataObject with caltalor schema
        /// </summary>
        /// <param name="polyline"></param>
        /// <returns></returns>
        DataObject ToCaltalor(GH_Curve polyline);

        /// <summary>
        /// Converts a DataObject into a polyline
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns>GH_Curve</returns>
        GH_Curve ToGrasshopper(DataObject dataObject);

        /// <summary>
        /// Takes a PolylineCurve, so any other curve has to become a PolylineCurve before it
        /// reaches this call.
        /// </summary>
        PolylineData PolylineCurveToPolylineData(PolylineCurve curve);
    }
}
