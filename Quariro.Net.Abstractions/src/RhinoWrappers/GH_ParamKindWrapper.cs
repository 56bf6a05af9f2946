namespace Quariro.Net.Abstractions.RhinoWrappers
{
    /// <summary>
    /// Denotes how a <see cref="Quariro.Net.Abstractions.RhinoWrappers.IIGH_Param"/> should behave in relation to external data sources.
    /// </summary>
    public enum GH_ParamKindWrapper
    {
        /// <summary>
        /// The numbers are explicit so that converting to and from the host's parameter kind can be
        /// done by value.
        /// </summary>
        unknown = 0,
        floating = 1,
        input = 2,
        output = 3,
    }
}
