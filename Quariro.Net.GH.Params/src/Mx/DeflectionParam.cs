/*
 * Holds DeflectionGoo values in a hidden parameter named "Deflection", whose nickname becomes "D".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params.Mx
{
    public class DeflectionParam : CaltalorParam<DeflectionGoo>
    {
        public DeflectionParam() : base("Deflection", "A deflection result") { }
        public override Guid ComponentGuid => new Guid("1E4FA676-2CAA-4528-AA54-BD32430B8080");
    }
}
