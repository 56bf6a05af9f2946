/*
 * Describes a model's typology as parts and parameters, each held in a dictionary keyed by Guid.
 */
using System;
using System.Collections.Generic;

namespace Quariro.Net.Model.Services.Rhino
{
    public interface IModelTypology
    {
        Dictionary<Guid, IModelTypologyPart> Parts { get; set; }
        Dictionary<Guid, IModelTypologyParameter> Params { get; set; }
    }
}
