/*
 * Declares a previewable parameter for DimensionAngularGoo. It shares the name "Dimension" and
 * nickname "D" with the line-dimension parameter, so only its type and GUID set them apart.
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class DimensionAngularParams: CaltalorPreviewParam<DimensionAngularGoo>
    {
        private static readonly string paramDescription = "A Caltalor viewer angular dimension";
        public DimensionAngularParams() : base("Dimension", paramDescription) { }

        public override Guid ComponentGuid => new Guid("{C85C51A3-F9AC-4DD4-82DC-F38AEB5BEDDE}");
    }
}
