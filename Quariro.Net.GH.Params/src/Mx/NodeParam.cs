/*
 * Holds NodeGoo values in a hidden parameter named "Node", whose nickname becomes "N".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params.Mx
{
    public class NodeParam : CaltalorParam<NodeGoo>
    {
        public NodeParam() : base("Node", "Structural node at a point"){}

        public override Guid ComponentGuid => new Guid("0BCF191F-46FF-4F6B-898E-CFFDAD7401F3");
    }
}
