/*
 * Grasshopper parameter that holds NodalDisplacementGoo values, with CaltalorParam receiving its
 * two fixed text strings.
 */
using System;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Params
{
    public class NodalDisplacementParam : CaltalorParam<NodalDisplacementGoo>
    {
        public NodalDisplacementParam() : base("Nodal displacement", "A nodal displacements contained in the result") { }

        /// <summary>
        /// This is the stable identity in saved files, and reusing another parameter's GUID would
        /// make Grasshopper confuse the two types.
        /// </summary>
        public override Guid ComponentGuid => new Guid("9B71D948-168C-4738-957D-86A345EE0597");
    }
}
