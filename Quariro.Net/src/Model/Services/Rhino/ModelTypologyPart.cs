/*
 * One part of a model typology: its part kind written by enum name, a model version id, its
 * instance Guid, a nickname, and the Guids of its inputs and outputs.
 */
namespace Quariro.Net.Model.Services.Rhino;

using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

public class ModelTypologyPart : IModelTypologyPart
{
    /// <summary>
    /// The C# name differs from the JSON key, which is "type".
    /// </summary>
    [JsonPropertyAttribute("type")]
    [JsonConverterAttribute(typeof(StringEnumConverter))]
    public ModelPartType ModelPartType { get; set; }

    [JsonPropertyAttribute("modelVersionId")]
    public int ModelVersionId { get; set; }

    [JsonPropertyAttribute("instanceGuid")]
    public Guid InstanceGuid { get; set; }

    [JsonPropertyAttribute("nickName")]
    public string NickName { get; set; }

    [JsonPropertyAttribute("inputs")]
    public IEnumerable<Guid> Inputs { get; set; }

    [JsonPropertyAttribute("outputs")]
    public IEnumerable<Guid> Outputs { get; set; }
}
