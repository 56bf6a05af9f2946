using System;
using System.Collections.Generic;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    /// <summary>
    /// Denotes an interface for accessing the clipboard and I/O of Grasshopper documents.
    /// </summary>
    public interface IGH_DocumentIO : IWrapped
    {
        /// <summary>
        /// Copy works on the objects listed by instance GUID.
        /// </summary>
        IGH_Document Document { get; }
        bool Copy(GH_ClipboardTypeWrapper clipboard, IEnumerable<Guid> guids);
        bool Paste(GH_ClipboardTypeWrapper clipboard);
        void ClearClipboard(GH_ClipboardTypeWrapper clipboard);
        /// <summary>
        /// Saves without showing any user interface, and returns false on failure.
        /// </summary>
        bool SaveQuiet(string path);
    }
}
