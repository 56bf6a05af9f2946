/*
 * Grasshopper parameter that holds SupportReactionSumGoo values, built on CaltalorParam with two
 * fixed text strings.
 */
using System;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Params
{
    public class SupportReactionSumParam : CaltalorParam<SupportReactionSumGoo>
    {
        public SupportReactionSumParam() : base("Support Reaction Sum", "A support reaction sum result") { }
    
        /// <summary>
        /// This GUID must stay unique and stable, because Grasshopper uses it to rebuild this
        /// parameter when loading saved files.
        /// </summary>
        public override Guid ComponentGuid => new Guid("CCF6DD40-D8D0-4BEB-A1FF-390E502BFFBC");
    }
}
