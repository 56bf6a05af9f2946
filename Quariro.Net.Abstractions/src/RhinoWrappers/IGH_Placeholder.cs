namespace Quariro.Net.Abstractions.RhinoWrappers
{
    /// <summary>
    /// Marks a placeholder the host puts where an object's plug-in is missing.
    /// </summary>
    public interface IGH_PlaceholderObject
    {
    }

    public interface IGH_PlaceholderComponent : IIGH_Component
    {
    }

    public interface IGH_PlaceholderParameter : IIGH_Param
    {
    }
}
