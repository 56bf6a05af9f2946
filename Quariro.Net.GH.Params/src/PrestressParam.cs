/*
 * Holds PrestressGoo values in a hidden parameter named "Prestress", whose nickname becomes "P".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params
{
    public class PrestressParam : CaltalorParam<PrestressGoo>
    {
        public PrestressParam() : base("Prestress", "A prestress"){}
        public override Guid ComponentGuid => new Guid("D98B3F8B-2855-49FE-B83A-56BE875AE82A");
    }
}
