/*
 * Wraps an INode as Grasshopper goo so it can pass between components, and treats any non-null
 * value as valid.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Services.Matrix.Mxml;
using Quariro.Net.Model.Services.Matrix.Mxsvml;
using Rhino.Geometry;
using System.Reflection.Emit;

namespace Quariro.Net.GH.Types.Mx
{
    using Grasshopper.Kernel.Types;
    using Newtonsoft.Json;
    using Quariro.Net.Model.Services.Matrix.Mxml;

    public class NodeGoo : CaltalorGoo<INode>
    {
        public NodeGoo() : base()
        {
        }

        public NodeGoo(INode def) : base(def)
        {
        }

        /// <summary>
        /// The cast binds the call to the base overload that takes a GH_Goo&lt;INode&gt; rather
        /// than the one taking an INode.
        /// </summary>
        public NodeGoo(NodeGoo other) : base((GH_Goo<INode>)other)
        {
        }

        public override bool IsValid => m_value is not null;

        public override IGH_Goo Duplicate()
        {
            // Builds the duplicate through the copy constructor.
            return new NodeGoo(this);
        }

        public override string ToString()
        {
            // IsValidWhyNot is not overridden in this class, so a null value's reason text comes
            // from the base class.
            if (!IsValid)
            {
                return "Invalid Matrix Node";
            }

            return "Matrix Node";
        }
    }
}
