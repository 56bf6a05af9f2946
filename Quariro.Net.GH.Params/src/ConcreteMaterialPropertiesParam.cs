/*
 * Holds ConcreteMaterialPropertiesGoo values in a hidden parameter named "Concrete Material
 * Properties", so its nickname comes out as "C".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params
{
    public class ConcreteMaterialPropertiesParam : CaltalorParam<ConcreteMaterialPropertiesGoo>
    {
        public ConcreteMaterialPropertiesParam() : base("Concrete Material Properties", "A concrete material properties"){}
        public override Guid ComponentGuid => new Guid("23581931-64D7-42F3-BECD-D2C6E6226716");
    }
}
