/*
 * Moves a legend into a DataObject and back without copying any fields. The ILegend value itself
 * is the payload, so ToGrasshopper accepts any ILegend implementation and wraps it in a new
 * LegendGoo.
 */
using Quariro.Net.GH.Types;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Structures;
using DataObject = Quariro.Net.Model.Structures.DataObject;

namespace Quariro.Net.GH.Convert.Converters;

public class LegendConverter
{
    public DataObject ToCaltalor(LegendGoo goo)
    {
        return new DataObject
        {
            Type = DataObjectType.Legend,
            Data = goo.Value
        };
    }

    public LegendGoo ToGrasshopper(DataObject dataObject)
    {
        if (dataObject.Data is not ILegend legend)
        {
            throw new GrasshopperTypeError(dataObject,
                $"Invalid cast from {dataObject.Data.GetType()}");
        }

        
        return new LegendGoo(legend);
    }
}
