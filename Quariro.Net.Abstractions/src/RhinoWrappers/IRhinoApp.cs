/*
 * Rhino application facts: whether it runs headless, and its version.
 */
using System;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public interface IRhinoApp
    {
        bool IsRunningHeadless { get; }

        Version Version { get; }
    }
}
