/*
 * Holds StructLoadCombinationGoo values in a hidden parameter named "LoadCombination", whose
 * nickname becomes "L".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params
{
    public class StructLoadCombinationParam : CaltalorParam<StructLoadCombinationGoo>
    {
        public StructLoadCombinationParam() : base("LoadCombination", "A LoadCombination element"){}

        public override Guid ComponentGuid => new Guid("6D3C4F1C-E9E8-439C-88EA-4A0D1AE0F149");
    }
}
