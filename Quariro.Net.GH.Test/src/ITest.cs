/*
 * A node in the test tree: suites hold child Tests, leaves count one case.
 */
using System.Collections.Generic;

namespace Quariro.Net.GH.Test
{
    public interface ITest
    {
        ITestResult Run();
        string Name { get; }
        ITest Parent { get; }
        IEnumerable<ITest> Tests { get; }
        int TestCaseCount { get; }
        bool HasChildren { get; }
        IEnumerable<string> Path { get; }
    }
}
