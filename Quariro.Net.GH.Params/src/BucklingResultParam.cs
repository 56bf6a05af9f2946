/*
 * Holds BucklingResultGoo values in a hidden parameter named "Buckling result", giving the
 * nickname "B".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class BucklingResultParam : CaltalorParam<BucklingResultGoo>
    {
        public BucklingResultParam() : base("Buckling result", "A buckling result"){}
        public override Guid ComponentGuid => new Guid("AF6DE9D4-63FC-45E3-8CBD-54340E8D0754");
    }
}
