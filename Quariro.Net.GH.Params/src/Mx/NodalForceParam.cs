/*
 * Holds NodalForceGoo values in a hidden parameter named "Nodal Force", giving the nickname "N".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params.Mx
{
    public class NodalForceParam : CaltalorParam<NodalForceGoo>
    {
        public NodalForceParam() : base("Nodal Force", "A nodal force result"){}

        public override Guid ComponentGuid => new Guid("C4B57902-02B3-4926-B805-D558EC584CB1");
    }
}
