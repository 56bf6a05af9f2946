/*
 * Turns component state into results. TestResult reads one component's runtime message level,
 * error messages and processor time; MultiTestResult combines child results, reporting the worst
 * status and adding child durations to a base duration.
 */
using Grasshopper.Kernel;
using System.Collections.Generic;
using System.Linq;

namespace Quariro.Net.GH.Test
{
    public class TestResult : ITestResult
    {
        public TestStatus Status { get; private set; }
        public string Message { get; private set; }
        public ITest Test { get; private set; }
        public double Duration { get; private set; }
        /// <summary>
        /// A leaf is its own only flattened result.
        /// </summary>
        public IEnumerable<ITestResult> TestResults { get { return new ITestResult[] { this }; } }
        public IEnumerable<ITestResult> Children { get; } = Enumerable.Empty<ITestResult>();

        public TestResult(ITest test, IGH_Component component)
        {
            Test = test;
            Duration = component.ProcessorTime.TotalMilliseconds;
            Status = GetStatus(component);
            Message = GetMessage(component);
        }

        private static TestStatus GetStatus(IGH_Component component)
        {
            // A locked component reports Skipped whatever its messages.
            if (component.Locked) { return TestStatus.Skipped; }
            // Error fails, Warning warns, Blank passes; any other level is Inconclusive.
            return component.RuntimeMessageLevel switch {
                GH_RuntimeMessageLevel.Error => TestStatus.Failed,
                GH_RuntimeMessageLevel.Warning => TestStatus.Warning,
                GH_RuntimeMessageLevel.Blank => TestStatus.Passed,
                _ => TestStatus.Inconclusive,
            };
        }

        private static string GetMessage(IGH_Component component)
        {
            // Only error messages are reported, joined by newlines; other levels give an empty
            // string.
            if (component.RuntimeMessageLevel is not GH_RuntimeMessageLevel.Error) { return ""; }
            return string.Join("\n", component.RuntimeMessages(GH_RuntimeMessageLevel.Error));
        }
    }

    public class MultiTestResult : ITestResult
    {
        private readonly double _baseDuration;
        public TestStatus Status { get; private set; }
        public string Message { get; private set; }
        public ITest Test { get; private set; }
        public IEnumerable<ITestResult> Children { get; private set; }
        /// <summary>
        /// Base duration plus each child's Duration, recursively; e.g. base 3 ms with children of 2
        /// and 5 ms gives 10.
        /// </summary>
        public double Duration => Children.Aggregate(_baseDuration, (p, c) => p + c.Duration);
        /// <summary>
        /// Concatenates each child's TestResults, so nested suites flatten to leaf results.
        /// </summary>
        public IEnumerable<ITestResult> TestResults { get => Children.Aggregate(Enumerable.Empty<ITestResult>(), (p, c) => p.Concat(c.TestResults)); }

        public MultiTestResult(ITest test, IEnumerable<ITestResult> children, double baseDuration = 0)
        {
            _baseDuration = baseDuration;
            Test = test;
            Status = GetWorstTestStatus(children);
            Message = string.Empty;
            // The sequence is stored as given, so Duration and TestResults enumerate it again on
            // each read.
            Children = children;
        }

        public MultiTestResult(ITest test, IEnumerable<ITestResult> children, IGH_Component component)
            : this(test, children, component.ProcessorTime.TotalMilliseconds) { }

        private TestStatus GetWorstTestStatus(IEnumerable<ITestResult> children)
        {
            // No children counts as Failed, so an empty document or a Hops suite without tests
            // fails.
            if (!children.Any()) { return TestStatus.Failed; }
            // The highest enum value wins; e.g. Passed, Warning and Skipped give Warning.
            return children.Select(x => x.Status).OrderBy(x => x).Last();
        }
    }
}
