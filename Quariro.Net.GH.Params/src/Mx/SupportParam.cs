/*
 * Holds SupportGoo values in a hidden parameter named "Support", giving the nickname "S".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params.Mx
{
    public class SupportParam : CaltalorParam<SupportGoo> {
        public SupportParam() : base("Support", "Point support element") { }
        public override Guid ComponentGuid => new Guid("A8AB7348-0826-480E-89FE-D88219449BB6");
    }
}
