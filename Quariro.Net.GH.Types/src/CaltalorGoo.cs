/*
 * Base class for the plugin's goo wrappers. It derives TypeName from the wrapped type and casts to
 * and from any type compatible with T. Its copy constructor also copies augmented properties,
 * which subclasses rely on when their Duplicate calls their own copy constructor.
 */
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Types.Augment;

namespace Quariro.Net.GH.Types
{
    public abstract class CaltalorGoo<T> : GH_Goo<T>
    {
        protected CaltalorGoo() : base()
        {
        }

        protected CaltalorGoo(T internal_data) : base(internal_data)
        {
        }

        protected CaltalorGoo(GH_Goo<T> other) : base(other)
        {
            // We need to explicitly coppy the augmented properties here, otherwise it will only call the
            // base object copy method which is does not know about the added properties
            AugmentUtils.CopyAugmentedProperties(this, other);
        }

        public override string TypeName => typeof(T).Name;

        public override string TypeDescription => "An instance of " + TypeName;

        public override bool CastTo<Q>(ref Q target)
        {
            // Succeeds when Q is T or one of its base types or interfaces, e.g. a JObject value
            // cast to JToken; an unrelated Q returns false.
            if (typeof(Q).IsAssignableFrom(typeof(T)))
            {
                // A compatible cast with no value still returns true, with a default target.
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
            target = default;
            return false;
        }

        public override bool CastFrom(object source)
        {
            if (source == null)
            {
                return false;
            }
            // Accepts only instances of T or its subtypes; another goo that wraps a T is not
            // unwrapped here.
            if (typeof(T).IsAssignableFrom(source.GetType()))
            {
                this.Value = (T)source;
                return true;
            }
            return false;
        }
    }
}
