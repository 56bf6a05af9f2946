/*
 * Holds CreepGoo values in a hidden parameter named "Creep", giving the nickname "C".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params
{
    public class CreepParam : CaltalorParam<CreepGoo>
    {
        public CreepParam() : base("Creep", "A creep"){}
        public override Guid ComponentGuid => new Guid("8B9A1767-48FF-49A2-B2E9-5158D8866B51");
    }
}
