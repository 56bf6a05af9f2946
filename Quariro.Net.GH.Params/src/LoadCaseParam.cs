/*
 * Holds LoadCaseGoo values in a hidden parameter named "LoadCase", whose nickname becomes "L".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params
{
    public class LoadCaseParam : CaltalorParam<LoadCaseGoo>
    {
        public LoadCaseParam() : base("LoadCase", "A loadcase element"){}

        public override Guid ComponentGuid => new Guid("C0762E79-10E0-4CAF-BDB3-E7A5AD767EBB");
    }
}
