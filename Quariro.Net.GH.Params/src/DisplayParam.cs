/*
 * Accepts any IGH_Goo value, because T is the interface itself.
 */
using System;
using Grasshopper.Kernel.Types;
namespace Quariro.Net.GH.Params
{
    public class DisplayParam : CaltalorParam<IGH_Goo>
    {
        public DisplayParam() : base("Display Object", "The display representation of the Object") { }
        /// <summary>
        /// Reports the type name "Display" in place of Grasshopper's default type name.
        /// </summary>
        public override string TypeName => "Display";
        public override Guid ComponentGuid => new Guid("{CF5BE660-B479-4901-9400-BCD82E04B154}");
    }
}
