/*
 * Holds JSONArrayGoo values in a hidden parameter named "JsonArray", giving the nickname "J".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class JsonArrayParam : CaltalorParam<JSONArrayGoo>
    {
        public JsonArrayParam() : base("JsonArray", "A Json array") { }

        public override Guid ComponentGuid => new Guid("{29B25CD0-748A-4916-8D2C-7D7CFB512C9C}");
    }
}
