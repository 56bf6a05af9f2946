/*
 * Grasshopper parameter that holds DeflectionGoo values, built on CaltalorParam with two fixed
 * text strings.
 */
using System;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Params
{
    public class DeflectionParam : CaltalorParam<DeflectionGoo>
    {
        public DeflectionParam() : base("Deflection", "A deflection result") { }

        /// <summary>
        /// Grasshopper finds this parameter in saved definitions by this GUID, so keep it
        /// unchanged.
        /// </summary>
        public override Guid ComponentGuid => new Guid("1e4fa676-2caa-4528-aa54-bd32430b8080");
    }
}
