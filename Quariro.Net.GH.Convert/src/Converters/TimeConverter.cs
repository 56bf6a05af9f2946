/*
 * Turns a Grasshopper time into a string DataObject holding a UTC round-trip timestamp.
 */
using Grasshopper.Kernel.Types;

using Quariro.Net.GH.Convert.Converters;
using Quariro.Net.Model.Structures;

using DataObject = Quariro.Net.Model.Structures.DataObject;
namespace Quariro.Net.GH.Convert.Converters;

public class TimeConverter : ITimeConverter
{
    public DataObject ToCaltalor(GH_Time time)
    {
        DataObject result = new() { Type = DataObjectType.String };
        // Converting to UTC first makes the "o" text end in Z, so the same instant gives the same
        // string whatever its local zone.
        var value = time.Value.ToUniversalTime();
        result.Data = value.ToString("o", System.Globalization.CultureInfo.InvariantCulture);
        return result;
    }
}
