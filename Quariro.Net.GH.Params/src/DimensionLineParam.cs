/*
 * Declares a previewable parameter for DimensionLineGoo. It shares the name "Dimension" and
 * nickname "D" with the angular-dimension parameter, so only its type and GUID set them apart.
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class DimensionLineParam : CaltalorPreviewParam<DimensionLineGoo>
    {
        private static readonly string paramDescription = "A Caltalor viewer line dimension";
        public DimensionLineParam() : base("Dimension", paramDescription) { }

        public override Guid ComponentGuid => new Guid("{32761FCA-473A-4544-A170-9E7FCB2C5175}");
    }
}
