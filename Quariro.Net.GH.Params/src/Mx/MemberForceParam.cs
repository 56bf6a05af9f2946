/*
 * Holds MemberForceGoo values in a hidden parameter named "Member Force", giving the nickname "M".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params.Mx
{
    public class MemberForceParam : CaltalorParam<MemberForceGoo>
    {
        public MemberForceParam() : base("Member Force", "A member force"){}

        public override Guid ComponentGuid => new Guid("E8648BED-405A-4A15-BF42-A56D32136D77");
    }
}
