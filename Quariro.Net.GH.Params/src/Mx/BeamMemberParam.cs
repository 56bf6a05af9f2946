/*
 * Holds BeamMemberGoo values in a hidden parameter named "Beam", giving the nickname "B".
 */
using System;
using Quariro.Net.GH.Types.Mx;

namespace Quariro.Net.GH.Params.Mx
{
    public class BeamMemberParam : CaltalorParam<BeamMemberGoo> {
        public BeamMemberParam() : base("Beam", "Beam member"){}
        public override Guid ComponentGuid => new Guid("AC49893A-130A-400B-8429-A7DDDF0F966F");
    }
}
