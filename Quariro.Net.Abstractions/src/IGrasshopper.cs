/*
 * Root access to the Grasshopper instance services through Instances.
 */
namespace Quariro.Net.Abstractions
{
    public interface IGrasshopper
    {
        IInstances Instances { get; }
    }
}
