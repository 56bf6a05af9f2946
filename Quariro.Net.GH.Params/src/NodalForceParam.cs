/*
 * Grasshopper parameter whose values are NodalForcesGoo, built on CaltalorParam with two fixed
 * strings.
 */
using System;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Params
{
    public class NodalForceParam : CaltalorParam<NodalForcesGoo>
    {
        public NodalForceParam() : base("Nodal Force", "A nodal force result") { }

        /// <summary>
        /// Grasshopper restores this parameter from saved files by this GUID, so it must not
        /// change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("C4B57902-02B3-4926-B805-D558EC584CB1");
    }
}
