/*
 * Wraps a TeklaOperation as Grasshopper goo and converts to and from it: values cast out to any
 * type the operation can be assigned to, and cast in either from operation objects or from one
 * foreign goo type matched by name.
 */
using System;
using Quariro.Net.Model.Geometry;



namespace Quariro.Net.GH.Types
{
    using Grasshopper.Kernel.Types;
    using Newtonsoft.Json;
    using Quariro.Net.Model.Bim;
    using System;

    public class TeklaOperationGoo : CaltalorGoo<TeklaOperation>
    {
        public TeklaOperationGoo() : base()
        {
        }

        public TeklaOperationGoo(TeklaOperation def) : base(def)
        {
        }

        public TeklaOperationGoo(TeklaOperationGoo other) : base(other)
        {
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidTeklaOperation";
            }

            return $"TeklaOperation({m_value.Type})";
        }
        /// <summary>
        /// Succeeds when Q is TeklaOperation or a base of it, such as object.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            if (typeof(Q).IsAssignableFrom(typeof(TeklaOperation)))
            {
                // A null Value still returns true, with target set to default.
                if(Value is null)
                    target = default;
                else
                    target = (Q)((object)Value);
                return true;
            }
            // Every other target type returns false.
            target = default;
            return false;
        }
        public override bool CastFrom(object source)
        {
            if (source is null)
            {
                return false;
            }
            // Matching on the type's full name needs no reference to the assembly that defines it.
            // The source's own data is not read; only a wrapper carrying a fixed description is
            // stored.
            if (source.GetType().ToString() == "GTLink.Types.TeklaModelObjectGoo")
            {
                Value = new WrappedTeklaOperation { WrappedType = "Tekla livelink component" };
                return true;
            }
            // Accepts TeklaOperation and any subclass of it, stored as is. This check runs after
            // the name match, so the foreign goo type is handled first.
            if (typeof(TeklaOperation).IsAssignableFrom(source.GetType()))
            {
                Value = (TeklaOperation)source;
                return true;
            }
            // Sources of any other type are refused.
            return false;
        }
        public override bool IsValid => m_value is not null;

        public override IGH_Goo Duplicate()
        {
            return new TeklaOperationGoo(this);
        }
    }

    /// <summary>
    /// Operation subtype that adds a description of what it stands in for.
    /// </summary>
    public class WrappedTeklaOperation : Model.Bim.TeklaOperation
    {

        /// <summary>
        /// Left out of the JSON when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string WrappedType { get; set; }
    }
}
