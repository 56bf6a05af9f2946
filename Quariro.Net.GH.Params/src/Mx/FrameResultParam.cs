/*
 * Holds FrameResultGoo values in a hidden parameter named "MatrixFrameResult", whose nickname
 * becomes "M".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params.Mx
{
    public class FrameResultParam : CaltalorParam<FrameResultGoo>
    {
        public FrameResultParam() : base("MatrixFrameResult", "Result") { }

        public override Guid ComponentGuid => new Guid("648F322C-7D7B-4600-A73C-D99DA5E32C91");
    }
}
