/*
 * Holds SupportReactionGoo values in a hidden parameter named "Support Reactions", giving the
 * nickname "S".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params.Mx
{
    public class SupportReactionsParam : CaltalorParam<SupportReactionGoo>
    {
        public SupportReactionsParam() : base("Support Reactions", "A support reactions result"){}

        public override Guid ComponentGuid => new Guid("595FAEEC-ACD4-4363-867B-10B00941B825");
    }
}
