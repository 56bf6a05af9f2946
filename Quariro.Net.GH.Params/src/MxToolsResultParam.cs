/*
 * Holds MxToolsResultGoo values in a hidden parameter named "Result", giving the nickname "R".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params
{
    public class MxToolsResultParam : CaltalorParam<MxToolsResultGoo>
    {
        public MxToolsResultParam() : base("Result", "A Matrix Tools result") { }

        public override Guid ComponentGuid => new Guid("57B94224-0700-4DF9-A1D4-215430814763");
    }
}
