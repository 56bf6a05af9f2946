/*
 * Declares a previewable parameter holding ArrowGoo values, named "Arrow"; the base constructor
 * turns that into the nickname "A".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class ArrowParam : CaltalorPreviewParam<ArrowGoo>
    {
        private static readonly string paramDescription = "A Caltalor viewer arrow";
        public ArrowParam() : base("Arrow", paramDescription) { }

        /// <summary>
        /// Grasshopper identifies this parameter type by this GUID in saved definitions, so it must
        /// stay unique and unchanged.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{2FC71181-B312-4949-BD1A-ED7E55BDE03A}");
    }
}
