/*
 * Declaration order ranks statuses; MultiTestResult reports the last-ranked one among its
 * children.
 */
namespace Quariro.Net.GH.Test
{
    public enum TestStatus
    {
        Inconclusive,
        Skipped,
        Passed,
        Warning,
        Failed,
    }
}
