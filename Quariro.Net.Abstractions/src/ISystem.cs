/*
 * Groups the GUID, environment and threading services behind one object.
 */
using System;

namespace Quariro.Net.Abstractions
{
    public interface ISystem
    {
        IGuid Guid { get; }
        IEnvironment Environment { get; }
        IThreading Threading { get; }
    }
}
