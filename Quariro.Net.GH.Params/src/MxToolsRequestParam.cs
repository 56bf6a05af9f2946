/*
 * Holds MxToolsRequestGoo values in a hidden parameter named "MxToolsRequest", whose nickname
 * becomes "M".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params
{
    public class MxToolsRequestParam : CaltalorParam<MxToolsRequestGoo>
    {
        public MxToolsRequestParam() : base("MxToolsRequest", "An Mx tools request") { }

        public override Guid ComponentGuid => new Guid("F0EE7D25-77D5-4570-ACC7-65EEBA75462F");
    }
}
