/*
 * A typology parameter with an enabled flag, an instance Guid, a nickname and a sequence of source
 * Guids.
 */
using System;
using System.Collections.Generic;

namespace Quariro.Net.Model.Services.Rhino
{
    public interface IModelTypologyParameter
    {
        bool Enabled { get; set; }
        Guid InstanceGuid { get; set; }
        string NickName { get; set; }
        IEnumerable<Guid> Sources { get; set; }
    }
}
