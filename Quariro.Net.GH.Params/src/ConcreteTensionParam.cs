/*
 * Holds ConcreteTensionGoo values in a hidden parameter named "Concrete Tension", giving the
 * nickname "C".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params
{
    public class ConcreteTensionParam : CaltalorParam<ConcreteTensionGoo>
    {
        public ConcreteTensionParam() : base("Concrete Tension", "A concrete tension"){}
        public override Guid ComponentGuid => new Guid("1110D8E4-38C0-470F-86C8-DD10BD44EAFD");
    }
}
