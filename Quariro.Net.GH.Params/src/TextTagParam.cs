/*
 * Declares a previewable parameter holding TagGoo values, named "Tag" with nickname "T", whose
 * tags are drawn as viewport wires.
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class TextTagParam : CaltalorPreviewParam<TagGoo>
    {
        private static readonly string paramDescription = "A Caltalor viewer text tag";
        public TextTagParam() : base("Tag", paramDescription) { }

        public override Guid ComponentGuid => new Guid("{97A57023-2A81-4ACD-8338-B30847F5D5CB}");
    }
}
