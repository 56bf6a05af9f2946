/*
 * Holds ProjectGoo values in a hidden parameter named "Project", giving the nickname "P".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class ProjectParam : CaltalorParam<ProjectGoo>
    {
        public ProjectParam() : base("Project", "A Caltalor.io project") { }

        public override Guid ComponentGuid => new Guid("{970460C5-245A-4795-91E1-F8ED068FDECC}");
    }
}
