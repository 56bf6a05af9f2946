namespace Quariro.Net.Abstractions.RhinoWrappers
{
    /// <summary>
    /// Enumerates valid solution phases.
    /// </summary>
    public enum GH_SolutionPhaseWrapper : byte
    {
        /// <summary>
        /// Represents a non-existing phase.
        /// </summary>
        Blank = 0,
        /// <summary>
        /// Represents the data collection phase.
        /// </summary>
        Collecting = 1,
        /// <summary>
        /// Represents the end of the collection phase.
        /// </summary>
        Collected = 2,
        /// <summary>
        /// Represents the actual compute steps.
        /// </summary>
        Computing = 3,
        /// <summary>
        /// Represents the end of a solution.
        /// </summary>
        Computed = 4,
        /// <summary>
        /// Represents the solution process was aborted.
        /// </summary>
        Failed = 10,
    }
}
