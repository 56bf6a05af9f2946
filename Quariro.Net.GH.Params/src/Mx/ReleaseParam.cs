/*
 * Holds ReleaseGoo values in a hidden parameter named "Release", whose nickname becomes "R".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params.Mx
{
    public class ReleaseParam : CaltalorParam<ReleaseGoo> {
        public ReleaseParam() : base("Release", "Release") { }
        public override Guid ComponentGuid => new Guid("AFE2024E-0192-41C6-B5E2-B9C7FA888A78");
    }
}
