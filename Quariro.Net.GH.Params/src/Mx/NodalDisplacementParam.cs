/*
 * Holds NodalDisplacementGoo values in a hidden parameter named "Nodal displacement", whose
 * nickname becomes "N".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params.Mx
{
    public class NodalDisplacementParam : CaltalorParam<NodalDisplacementGoo> {
        public NodalDisplacementParam() : base("Nodal displacement","A nodal displacements contained in the result"){}

        public override Guid ComponentGuid => new Guid("9B71D948-168C-4738-957D-86A345EE0597");
    }
}
