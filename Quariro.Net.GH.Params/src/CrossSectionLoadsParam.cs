/*
 * Holds CrossSectionLoadsGoo values in a hidden parameter named "CrossSectionLoads", whose
 * nickname becomes "C".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params
{
    public class CrossSectionLoadsParam : CaltalorParam<CrossSectionLoadsGoo>
    {
        public CrossSectionLoadsParam() : base("CrossSectionLoads", " An MVT Calculation Loads"){}
        public override Guid ComponentGuid => new Guid("9F1B7D96-DB40-4CEF-A3C7-BC79CC40B260");
    }
}
