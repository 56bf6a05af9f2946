/*
 * One parameter of a model typology: its kind written by enum name, whether it is enabled, its
 * instance Guid, a nickname and the Guids it takes its values from.
 */
namespace Quariro.Net.Model.Services.Rhino;

using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

public class ModelTypologyParameter : IModelTypologyParameter
{
    [JsonPropertyAttribute("type")]
    [JsonConverterAttribute(typeof(StringEnumConverter))]
    public ModelParameterType Type { get; set; }

    [JsonPropertyAttribute("enabled")]
    public bool Enabled { get; set; }

    [JsonPropertyAttribute("instanceGuid")]
    public Guid InstanceGuid { get; set; }

    [JsonPropertyAttribute("nickName")]
    public string NickName { get; set; }

    [JsonPropertyAttribute("sources")]
    public IEnumerable<Guid> Sources { get; set; }
}
