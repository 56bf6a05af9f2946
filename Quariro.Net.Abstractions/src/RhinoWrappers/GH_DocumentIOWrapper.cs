/*
 * Wraps the host document input/output helper. It copies objects to a clipboard, pastes from one,
 * clears one, and saves the document to a path. It can be built from an existing host helper or
 * from a wrapped document.
 */
using Grasshopper.Kernel;
using System;
using System.Collections.Generic;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public class GH_DocumentIOWrapper : IGH_DocumentIO
    {
        private readonly GH_DocumentIO _instance;

        public GH_DocumentIOWrapper(GH_DocumentIO existing)
        {
            _instance = existing;
        }

        public GH_DocumentIOWrapper(IGH_Document document)
        {
            // Builds a new host helper around the document this wrapper holds. The wrapper must
            // hold a GH_Document, or the cast throws.
            _instance = new GH_DocumentIO((GH_Document)document.Wrapped);
        }


        public object Wrapped => _instance;
        public IGH_Document Document => new GH_DocumentWrapper(_instance.Document);

        public bool Copy(GH_ClipboardTypeWrapper clipboard, IEnumerable<Guid> guids)
        {
            // The wrapper clipboard enum is cast by number to the host type, so both enums must
            // keep the same values. The same rule applies to Paste and ClearClipboard.
            return _instance.Copy((GH_ClipboardType)clipboard, guids);
        }
        public bool Paste(GH_ClipboardTypeWrapper clipboard)
        {
            return _instance.Paste((GH_ClipboardType)clipboard);
        }
        public void ClearClipboard(GH_ClipboardTypeWrapper clipboard)
        {
            _instance.ClearClipboard((GH_ClipboardType)clipboard);
        }
        public bool SaveQuiet(string path)
        {
            return _instance.SaveQuiet(path);
        }
    }
}
