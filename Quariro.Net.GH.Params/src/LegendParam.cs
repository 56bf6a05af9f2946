/*
 * Holds LegendGoo values in a hidden parameter named "Legend", giving the nickname "L".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class LegendParam : CaltalorParam<LegendGoo>
    {
        public LegendParam() : base("Legend", "Caltalor legend") { }

        public override Guid ComponentGuid => new Guid("{9F4624F9-D8EB-4283-8728-5C1E82BF71BA}");
    }
}
