/*
 * Active component whose Params holds its input and output parameters.
 */
namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public interface IIGH_Component : IIGH_ActiveObject
    {
        IGH_ComponentParamServer Params { get; }
    }
}
