/*
 * Holds TeklaOperationGoo values in a hidden parameter named "TeklaOperation", giving the nickname
 * "T".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class TeklaOperationParam : CaltalorParam<TeklaOperationGoo>
    {
        public TeklaOperationParam() : base("TeklaOperation", "A Caltalor.io TeklaOperationParam") { }

        public override Guid ComponentGuid => new Guid("{9464642F-C48F-4DEC-880E-A237EED5655D}");
    }
}
