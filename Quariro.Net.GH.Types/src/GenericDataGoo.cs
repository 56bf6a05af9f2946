/*
 * Wraps Json.NET arrays and objects as Grasshopper values that print their JSON text, or "null"
 * when empty. The array goo derives from GH_Goo directly. The object goo uses CaltalorGoo, so it
 * gains that class's casts to and from JObject-compatible types.
 */
using Grasshopper.Kernel.Types;
using Newtonsoft.Json.Linq;

namespace Quariro.Net.GH.Types
{
    public class JSONArrayGoo : GH_Goo<JArray>
    {
        public JSONArrayGoo() : base()
        { }

        public JSONArrayGoo(JArray def) : base(def)
        { }

        public override IGH_Goo Duplicate()
        {
            // Rebuilds the array so the copy does not share JTokens with the original; an empty goo
            // gives an empty copy.
            return new JSONArrayGoo(m_value is null ? null : JArray.FromObject(m_value));
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "null";
            }
            // JToken.ToString writes the array as indented JSON text.
            return m_value.ToString();
        }

        public override string TypeDescription => "JsonArray";

        public override bool IsValid => m_value != null;

        public override string TypeName => "JsonArray";
    }
    public class JSONObjectGoo : CaltalorGoo<JObject>
    {
        public JSONObjectGoo() : base()
        {
        }

        public JSONObjectGoo(JObject def) : base(def)
        {
        }

        /// <summary>
        /// A null value in the source gives an empty copy.
        /// </summary>
        public JSONObjectGoo(JSONObjectGoo other) : base(other.m_value is null ? null : JObject.FromObject(other.m_value))
        { }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "null";
            }
            // Prints the object as indented JSON text.
            return m_value.ToString();
        }

        public override bool IsValid => m_value != null;


        public override string IsValidWhyNot
        {
            get
            {
                if (Value == null)
                {
                    return "No data";
                }

                return string.Empty;
            }
        }


        public override IGH_Goo Duplicate()
        {
            // The copy constructor passes a JObject, so it binds to the value constructor rather
            // than to the CaltalorGoo copy constructor.
            return new JSONObjectGoo(this);
        }
    }
}
