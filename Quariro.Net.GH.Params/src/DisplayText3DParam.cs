/*
 * Holds Text3DDataGoo values in a hidden parameter named "Text3D", giving the nickname "T".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class DisplayText3DParam : CaltalorParam<Text3DDataGoo>
    {
        public DisplayText3DParam() : base("Text3D", "A Caltalor.io viewer text in 3d") { }

        public override Guid ComponentGuid => new Guid("{38F4150B-6F68-4469-A9AC-AFB61D906924}");
    }
}
