// Stand-in for ANOTHER plug-in's component, not Grasshopper's own: the remote-solve component named "Hops", by whose
// name Quariro.Net.GH.Test's DocumentTest groups the tests downstream of it. It solves nothing remotely: it passes its input tree on
// as its output, so objects can be wired downstream of it. The component server offers it with the host's objects.
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel.Special
{
    public class HopsStandIn : GH_Component
    {
        public HopsStandIn() : base("Hops", "Hops", "Stand-in for another plug-in's remote-solve component: passes its data on", "Params", "Util") { }

        public override Guid ComponentGuid => new Guid("8FC766B9-DBD2-496B-A88B-73E34BAAF063");

        protected override void RegisterInputParams(GH_InputParamManager pManager)
            => pManager[pManager.AddGenericParameter("Data", "D", "Data to pass on", GH_ParamAccess.tree)].Optional = true;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
            => pManager.AddGenericParameter("Data", "D", "The data passed on", GH_ParamAccess.tree);

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            if (DA.GetDataTree(0, out GH_Structure<IGH_Goo> tree)) DA.SetDataTree(0, tree);
        }
    }
}
