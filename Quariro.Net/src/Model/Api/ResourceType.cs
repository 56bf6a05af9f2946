/*
 * Describes a resource type: its name, slug, permission type, ordering flag, named searches and
 * the definitions of its schema fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Quariro.Net.Model.Api
{
    /// <summary>
    /// One field definition in the schema, with options held as free-form values keyed by string.
    /// </summary>
    public struct FieldSchemaConfig
    {
        public string type { get; set; }
        public string slug { get; set; }
        public string name { get; set; }
        public Dictionary<string, object> options { get; set; }
        public int id { get; set; }
    }

    /// <summary>
    /// A search, given as the list of field names it covers.
    /// </summary>
    public struct ResourceTypeSearch
    {
        public string[] fields { get; set; }
    }

    public class ResourceType : RestBase
    {
        public string name { get; set; }
        public string slug { get; set; }

        /// <summary>
        /// Serialized as the enum member's name string rather than its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ResourceTypePermType perm_type { get; set; }

        public bool ordered { get; set; }

        public Dictionary<string, ResourceTypeSearch> searches { get; set; }

        public FieldSchemaConfig[] fields_schema { get; set; }
    }
}
