/*
 * Holds ArrowDataGoo values in a hidden parameter named "Arrow"; it is not previewable, unlike
 * ArrowParam, which holds ArrowGoo.
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class DisplayArrowParam : CaltalorParam<ArrowDataGoo>
    {
        public DisplayArrowParam() : base("Arrow", "A Caltalor.io viewer display arrow") { }

        public override Guid ComponentGuid => new Guid("{54825229-6030-4F8B-BD9D-5B1CDF2B3176}");
    }
}
