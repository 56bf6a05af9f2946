/*
 * Groups the test components downstream of one Hops component into a suite named by the Hops
 * nickname. Running it runs each child and uses the Hops component's recorded processor time as
 * the base duration, without recomputing the Hops component itself.
 */
using Grasshopper.Kernel;
using System.Collections.Generic;
using System.Linq;

namespace Quariro.Net.GH.Test.Grasshopper
{
    public class HopsTest : ITest
    {
        private readonly IGH_Component _component;
        private readonly IEnumerable<ITest> _tests;
        public IEnumerable<ITest> Tests => _tests;
        public bool HasChildren => Tests.Any();
        public int TestCaseCount => HasChildren ? _tests.Aggregate(0, (p, c) => p + c.TestCaseCount) : 0;
        public string Name => _component.NickName;
        public ITest Parent { get; private set; }
        public IEnumerable<string> Path { get => Parent.Path.Concat([Name]); }

        public HopsTest(IGH_Component component, IEnumerable<IGH_Component> downstream, ITest parent)
        {
            _component = component;
            // The projection is deferred, so each enumeration creates new ComponentTest objects.
            _tests = downstream.Select(comp => new ComponentTest(comp, this));
            Parent = parent;
        }

        public ITestResult Run() => new MultiTestResult(this, _tests.Select(test => test.Run()), _component);
    }
}
