/*
 * Supplies new Guid values, one for each NewGuid call.
 */
using System;

namespace Quariro.Net.Abstractions
{
    public interface IGuid
    {
        Guid NewGuid();
    }
}
