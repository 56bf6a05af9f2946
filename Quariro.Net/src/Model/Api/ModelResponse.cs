/*
 * Model resource extending RestBase whose properties map to explicit lowercase JSON keys through
 * Newtonsoft.Json attributes.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel;

namespace Quariro.Net.Model.Api
{
    public class ModelResponse : RestBase
    {
        [JsonProperty("name")] public string Name { get; set; }

        /// <summary>
        /// Read and written as the enum member's name string rather than its number.
        /// </summary>
        [JsonProperty("type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ModelType Type { get; set; }

        [JsonProperty("slug")] public string Slug { get; set; }

        [JsonProperty("project")] public string Project { get; set; }

        /// <summary>
        /// Ignore handling together with the declared default of false means a false value is left
        /// out of serialized JSON.
        /// </summary>
        [JsonProperty("trusted", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue(false)]
        public bool Trusted { get; set; }
    }
}
