/*
 * Holds JSONObjectGoo values in a hidden parameter named "JsonObject", whose nickname also becomes
 * "J".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class JsonObjectParam : CaltalorParam<JSONObjectGoo>
    {
        public JsonObjectParam() : base("JsonObject", "A Json object") { }

        public override Guid ComponentGuid => new Guid("{5CA1506A-7BE4-4598-85D2-F43DB24D8290}");
    }
}
