/*
 * Grasshopper parameter that holds SupportReactionsGoo values, built on CaltalorParam with two
 * fixed text strings.
 */
using System;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Params
{
    public class SupportReactionsParam : CaltalorParam<SupportReactionsGoo>
    {
        public SupportReactionsParam() : base("Support Reactions", "A support reactions result") { }

        /// <summary>
        /// Grasshopper uses this GUID to identify the parameter when loading definitions, so keep
        /// it unchanged.
        /// </summary>
        public override Guid ComponentGuid => new Guid("595FAEEC-ACD4-4363-867B-10B00941B825");
    }
}
