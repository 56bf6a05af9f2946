/*
 * Wraps one Grasshopper component as a leaf test. Running it recomputes the component and reads
 * the outcome into a TestResult, and its Path extends the parent's path with its own name.
 */
using Grasshopper.Kernel;
using System.Collections.Generic;
using System.Linq;

namespace Quariro.Net.GH.Test.Grasshopper
{
    public class ComponentTest : ITest
    {
        private readonly IGH_Component _component;
        public IEnumerable<ITest> Tests { get => Enumerable.Empty<ITest>(); }
        public bool HasChildren { get => false; }
        public int TestCaseCount { get => 1; }
        /// <summary>
        /// Uses TestDescription when the component implements IDiscoverable, otherwise the
        /// component's Message.
        /// </summary>
        public string Name { get => _component is IDiscoverable d ? d.TestDescription : _component.Message; }
        public ITest Parent { get; private set; }
        public IEnumerable<string> Path { get => Parent.Path.Concat([Name]); }
        public ComponentTest(IGH_Component component, ITest parent)
        {
            _component = component;
            Parent = parent;
        }

        public ITestResult Run()
        {
            // Data is collected first so the solve sees current inputs.
            _component.CollectData();
            _component.ComputeData();
            return new TestResult(this, _component);
        }
    }
}
