/*
 * Revit operation subtype with an optional WrappedType text that is left out of the JSON when
 * null.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry;



namespace Quariro.Net.GH.Types
{
    using Quariro.Net.Model.Bim;

    public class WrappedRevitOperation : Model.Bim.RevitOperation
    {

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string WrappedType { get; set; }
    }
}
