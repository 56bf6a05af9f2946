/*
 * A typology part of a given ModelPartType, tied to a model version by integer ID, identified by
 * an instance Guid and listing its input and output Guids.
 */
using System;
using System.Collections.Generic;

namespace Quariro.Net.Model.Services.Rhino
{
    public interface IModelTypologyPart
    {
        ModelPartType ModelPartType { get; set; }
        int ModelVersionId { get; set; }

        Guid InstanceGuid { get; set; }
        string NickName { get; set; }
        IEnumerable<Guid> Inputs { get; set; }
        IEnumerable<Guid> Outputs { get; set; }
    }
}
