/*
 * Holds CoverReinforcementGoo values in a hidden parameter named "Cover Reinforcement", whose
 * nickname becomes "C".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params
{
    public class CoverReinforcementParam : CaltalorParam<CoverReinforcementGoo>
    {
        public CoverReinforcementParam() : base("Cover Reinforcement", "A created cover reinforcement"){}
        public override Guid ComponentGuid => new Guid("641C1770-AA48-40EC-9D32-76332B53F6B4");
    }
}
