/*
 * Grasshopper parameter that holds MxFrameResultGoo values, with its two text strings supplied to
 * CaltalorParam.
 */
using System;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Params
{
    public class MxFrameResultParam : CaltalorParam<MxFrameResultGoo>
    {
        public MxFrameResultParam() : base("Result", "A Matrix Frame solve result") { }

        /// <summary>
        /// This GUID identifies the parameter type in saved Grasshopper files, so it must stay
        /// unique and unchanged.
        /// </summary>
        public override Guid ComponentGuid => new Guid("F4D2823E-750C-4017-BBAA-B52E02110342");
    }
}
