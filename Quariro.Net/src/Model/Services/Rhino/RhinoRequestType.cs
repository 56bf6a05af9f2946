/*
 * Kinds of Rhino request; the values take implicit numbers 0 to 2 in declared order.
 */
namespace Quariro.Net.Model.Services.Rhino
{
    public enum RhinoRequestType
    {
        GetModelInfo,
        ByModel,
        ComputeModelPart
    }
}
