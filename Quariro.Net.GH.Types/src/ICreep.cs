/*
 * Read-only contract pairing a creep value with its Age, Class, Relative_h and Time inputs.
 */
namespace Quariro.Net.GH.Types
{
    public interface ICreep
    {
        double Age { get; }
        string Class { get; }
        int Relative_h { get; }
        int Time { get; }
        double CreepValue { get; }
    }
}
