/*
 * Outcome of an ITest; Children holds direct sub-results, TestResults the flattened leaf results.
 */
using System.Collections.Generic;

namespace Quariro.Net.GH.Test
{
    public interface ITestResult
    {
        TestStatus Status { get; }
        string Message { get; }
        double Duration { get; }
        ITest Test { get; }
        IEnumerable<ITestResult> Children { get; }
        IEnumerable<ITestResult> TestResults { get; }
    }
}
