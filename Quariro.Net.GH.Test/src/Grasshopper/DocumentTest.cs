/*
 * Builds the root of a test tree from a Grasshopper document. Each active Hops component becomes a
 * suite holding the test components downstream of it, and each test component outside every suite
 * becomes a standalone test. The root has no parent and an empty path, so child paths start with
 * their own names. Running it wraps all child results in one MultiTestResult.
 */
using Grasshopper.Kernel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quariro.Net.GH.Test.Grasshopper
{
    public class DocumentTest : ITest
    {
        private readonly GH_Document _document;
        private readonly IEnumerable<ITest> _tests;
        public string Name => _document.DisplayName;
        public IEnumerable<ITest> Tests => _tests;
        public bool HasChildren => Tests.Any();
        /// <summary>
        /// Sums child counts, e.g. two suites of two tests plus one standalone test give 5.
        /// </summary>
        public int TestCaseCount => HasChildren ? _tests.Aggregate(0, (p, c) => p + c.TestCaseCount) : 0;
        public ITest Parent => null;
        public IEnumerable<string> Path => Enumerable.Empty<string>();

        public DocumentTest(GH_Document document)
        {
            _document = document;
            _tests = CollectTests(document);
        }

        public ITestResult Run()
            => HasChildren ? new MultiTestResult(this, _tests.Select(test => test.Run())) : new MultiTestResult(this, Enumerable.Empty<ITestResult>());

        private IEnumerable<ITest> CollectTests(GH_Document document)
        {
            var suites = document.ActiveObjects().Where(IsHops);
            // Test components downstream of any suite, keyed by InstanceGuid so the standalone
            // list can leave them out.
            var lookup = document.FindAllDownstreamObjects(suites.ToList()).Where(IsTest).ToDictionary(d => d.InstanceGuid);
            return suites.Cast<IGH_Component>().Select<IGH_Component, ITest>(suite => new HopsTest(suite, document.FindAllDownstreamObjects(suite).Where(IsTest).Cast<IGH_Component>(), this))
                .Concat(document.ActiveObjects().Where(IsTest).Where(test => !lookup.ContainsKey(test.InstanceGuid)).Cast<IGH_Component>().Select(comp => new ComponentTest(comp, this)));
        }

        private bool IsHops(IGH_ActiveObject obj) => obj.Name.Equals("Hops");
        private bool IsTest(IGH_ActiveObject obj) => obj.ComponentGuid.Equals(new Guid("D15D339A-0DAB-4475-8D70-374B04C43364"));
    }
}
