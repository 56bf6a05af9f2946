/*
 * Holds SupportReactionSumGoo values in a hidden parameter named "Support Reaction Sum", whose
 * nickname becomes "S".
 */
using Quariro.Net.GH.Types.Mx;
using System;

namespace Quariro.Net.GH.Params.Mx
{
    public class SupportReactionSumParam : CaltalorParam<SupportReactionSumGoo>
    {
        public SupportReactionSumParam() : base("Support Reaction Sum", "A support reaction sum result"){}

        public override Guid ComponentGuid => new Guid("CCF6DD40-D8D0-4BEB-A1FF-390E502BFFBC");
    }
}
