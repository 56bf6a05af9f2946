/*
 * Lets a component supply the name shown for its test.
 */
namespace Quariro.Net.GH.Test
{
    public interface IDiscoverable
    {
        string TestDescription { get; }
    }
}
