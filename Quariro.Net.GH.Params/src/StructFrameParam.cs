/*
 * Grasshopper parameter that holds StructFrameGoo values, built on CaltalorParam with two fixed
 * text strings.
 */
using System;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Params
{
    public class StructFrameParam : CaltalorParam<StructFrameGoo>
    {
        public StructFrameParam() : base("Struct Frame", "A struct frame") { }

        /// <summary>
        /// Saved Grasshopper definitions reference this parameter through this GUID, so leave it
        /// unchanged.
        /// </summary>
        public override Guid ComponentGuid => new Guid("23686AAE-189E-4147-9FCC-02402A3F8F1C");
    }
}
