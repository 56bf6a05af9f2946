namespace Quariro.Net.Abstractions.RhinoWrappers
{
    /// <summary>
    /// The numeric values are explicit so they can be converted by value.
    /// </summary>
    public enum GH_ClipboardTypeWrapper
    {
        /// <summary>
        /// Represents an operating-system specific clipboard.
        /// The clipboard type will depend on the specific IGH_DocumentIO object.
        /// </summary>
        System = 0,
        /// <summary>
        /// Represents a clipboard that is entirely local to the Grasshopper program,
        /// and will never use the operating system's clipboard. This clipboard type
        /// is exclusive to the current plug-in.
        /// </summary>
        Local = 1,
        /// <summary>
        /// Represents a clipboard that is entirely local to the Grasshopper program,
        /// and will never use the operating system's clipboard. This clipboard type
        /// can be shared between plug-ins.
        /// </summary>
        Global = 2
    }
}
