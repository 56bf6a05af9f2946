namespace Quariro.Net.Abstractions.RhinoWrappers
{
    /// <summary>
    /// Enumerates the three severity levels in Grasshopper.
    /// </summary>
    public enum GH_RuntimeMessageLevelWrapper : byte
    {
        /// <summary>
        /// Represents a null message level.
        /// </summary>
        Blank = 0,
        /// <summary>
        /// Represents an information level severity.
        /// Remark messages are used to tell the user what is going on,
        /// but they are not something to fret about.
        /// </summary>
        Remark = 255,
        /// <summary>
        /// Represents a warning level severity.
        /// Warning messages are used to tell the user that there is something
        /// they should take note off.
        /// </summary>
        Warning = 10,
        /// <summary>
        /// Represents an error level severity. Error messages are used to warn
        /// the user that there is something wrong with the document.
        /// </summary>
        Error = 20,
    }
}
