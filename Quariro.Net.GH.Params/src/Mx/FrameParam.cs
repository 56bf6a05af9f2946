/*
 * Holds FrameGoo values in a hidden parameter named "Frame", giving the nickname "F".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params.Mx
{
    public class FrameParam : CaltalorParam<FrameGoo> {
        public FrameParam() : base("Frame", "Frame") { }
        public override Guid ComponentGuid => new Guid("7B2D5395-8132-48F3-B836-EE9C42CAC4AB");
    }
}
