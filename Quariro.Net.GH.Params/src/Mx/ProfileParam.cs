/*
 * Holds ProfileGoo values in a hidden parameter named "Profile", giving the nickname "P".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params.Mx
{
    public class ProfileParam : CaltalorParam<ProfileGoo>
    {
        public override Guid ComponentGuid => new Guid("9CFDB45F-1283-42B6-9DCB-5FF936D3C10B");

        public ProfileParam() : base("Profile", "Custom profile")
        {
        }
    }
}
