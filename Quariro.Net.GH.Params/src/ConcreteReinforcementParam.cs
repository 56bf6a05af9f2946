/*
 * Holds ConcreteReinforcementGoo values in a hidden parameter named "Concrete Reinforcement",
 * whose nickname becomes "C".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params
{
    public class ConcreteReinforcementParam : CaltalorParam<ConcreteReinforcementGoo>
    {
        public ConcreteReinforcementParam() : base("Concrete Reinforcement", "A concrete reinforcement"){}
        public override Guid ComponentGuid => new Guid("46647D0A-EC44-423A-BD54-4CB296435F81");
    }
}
