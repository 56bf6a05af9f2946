/*
 * Typology of a model as two dictionaries keyed by Guid, one for parts and one for parameters.
 * Both values are held through interfaces.
 */
namespace Quariro.Net.Model.Services.Rhino;

using System;
using System.Collections.Generic;

using Newtonsoft.Json;

public class ModelTypology : IModelTypology
{
    [JsonPropertyAttribute("parts")]
    public Dictionary<Guid, IModelTypologyPart> Parts { get; set; }

    [JsonPropertyAttribute("params")]
    public Dictionary<Guid, IModelTypologyParameter> Params { get; set; }
}
