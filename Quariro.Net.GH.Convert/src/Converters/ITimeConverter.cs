/*
 * Declares one conversion from a Grasshopper GH_Time into a DataObject.
 */
using Grasshopper.Kernel.Types;


using DataObject = Quariro.Net.Model.Structures.DataObject;
namespace Quariro.Net.GH.Convert.Converters;
public interface ITimeConverter
{
    public DataObject ToCaltalor(GH_Time time);
}
