/*
 * Wraps a RevitOperation with casting rules of its own. Outgoing casts work as in CaltalorGoo.
 * Incoming casts also accept one external goo type, recognised by its full type name, and turn it
 * into a WrappedRevitOperation placeholder rather than keeping its data.
 */
using Grasshopper.Kernel.Types;
using System;
using Quariro.Net.Model.Bim;

namespace Quariro.Net.GH.Types
{
    public class RevitOperationGoo : CaltalorGoo<RevitOperation>
    {
        public RevitOperationGoo() : base()
        {
        }

        public RevitOperationGoo(RevitOperation def) : base(def)
        {
        }

        public RevitOperationGoo(RevitOperationGoo other) : base(other)
        {
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidRevitOperation";
            }

            return $"RevitOperation({m_value.Type})";
        }
        /// <summary>
        /// As in the base, an unsupported target type returns false.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            // Succeeds when Q is RevitOperation or one of its base types or interfaces; a missing
            // value still returns true with a default target.
            if (typeof(Q).IsAssignableFrom(typeof(RevitOperation)))
            {
                if (Value == null)
                {
                    target = default;
                }
                else
                {
                    target = (Q)(object)this.Value;
                }
                return true;
            }
            else
            {
                target = default;
                return false;
            }

        }

        public override bool CastFrom(object source)
        {
            if (source == null)
            {
                return false;
            }

            // Matches on the type name string, so the comparison holds no reference to that type.
            if (source.GetType().ToString() == "GTLink.Types.RevitModelObjectGoo")
            {
                // Only the WrappedType label is set; nothing from the source object is kept.
                Value = new WrappedRevitOperation()
                { WrappedType = "Revit livelink component" };
                return true;

            }

            // Any other source must be a RevitOperation or a subtype of it.
            if (typeof(RevitOperation).IsAssignableFrom(source.GetType()))
            {   

                this.Value = (RevitOperation)source;
                return true;
            }
            return false;
        }

        public override bool IsValid => m_value != null;

        public override IGH_Goo Duplicate()
        {
            return new RevitOperationGoo(this);
        }
    }
}
