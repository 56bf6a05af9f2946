using System;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public interface IGH_AssemblyInfo : IWrapped
    {
        Guid Id { get; }
        bool IsCoreLibrary { get; }
        string Name { get; }
    }
}
