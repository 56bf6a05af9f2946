/*
 * Holds LoadGoo values in a hidden parameter named "Load", giving the nickname "L".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params.Mx
{
    public class LoadParam : CaltalorParam<LoadGoo> {
        public LoadParam() : base("Load", "Load") { }
        public override Guid ComponentGuid => new Guid("F497F869-9E94-4262-B811-021EBAB6F6D6");
    }
}
