/*
 * Holds DesignReinforcementGoo values in a hidden parameter named "Design Reinforcement", whose
 * nickname becomes "D".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params
{
    public class DesignReinforcementParam : CaltalorParam<DesignReinforcementGoo>
    {
        public DesignReinforcementParam() : base("Design Reinforcement", "A cross section reinforcement"){}
        public override Guid ComponentGuid => new Guid("C75A71F7-C923-4170-8A21-4B2DA23D19D7");
    }
}
