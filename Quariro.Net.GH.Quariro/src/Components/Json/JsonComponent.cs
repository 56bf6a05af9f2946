/*
 * Base class for the JSON components that places them on the JSON tab and converts between
 * Newtonsoft tokens and Grasshopper values. JTokenToObject turns a token read from JSON into an
 * output value, and ObjectToJToken turns an input value into a token for building JSON. Both throw
 * on types they do not handle, leaving the caller to report the failure.
 */
using System;
using Grasshopper.Kernel;
using Newtonsoft.Json.Linq;
using Quariro.Net.GH.Types;
using Grasshopper.Kernel.Types;
using Quariro.Net.Model;

namespace Quariro.Net.GH.Quariro.Components.Json
{
    public abstract class JsonComponent : QuariroComponent
    {
        public JsonComponent(string name, string description) : base(name, description, PluginInfo.PluginTabs.JSON)
        {
        }

        protected object JTokenToObject(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    // The object is serialised again by JObject.FromObject and passed to the
                    // JObject copy constructor, so the output does not share nodes with the source
                    // token.
                    return new JSONObjectGoo(new JObject(JObject.FromObject(token)));
                case JTokenType.Array:
                    // Arrays are wrapped without copying, so the output holds the same JArray
                    // instance.
                    return new JSONArrayGoo(token as JArray);
                case JTokenType.String:
                    return ((JValue)token).ToString();
                case JTokenType.Integer:
                    // The explicit int conversion throws OverflowException for integers outside
                    // the Int32 range, for example 3000000000.
                    return (int)token;
                case JTokenType.Float:
                    return token.ToObject<double>();
                case JTokenType.Boolean:
                    return (bool)token;
                case JTokenType.Null:
                    return null;
                case JTokenType.Date:
                    // JToken.Parse turns ISO 8601 date strings into Date tokens by default, and
                    // those end up here as GH_Time.
                    return new GH_Time(token.ToObject<DateTime>());
                default:
                    throw new Exception($"Unreadable JToken Type {token.Type}");
            }
        }

        protected JToken ObjectToJToken(object value)
        {
            if (value == null)
            {
                return JValue.CreateNull();
            }
            if (value is JSONObjectGoo)
            {
                return (value as JSONObjectGoo).Value;
            }
            if (value is JSONArrayGoo)
            {
                return (value as JSONArrayGoo).Value;
            }
            if (value is GH_Boolean)
            {
                return new JValue(((GH_Boolean)value).Value);
            }
            if (value is GH_String)
            {
                return new JValue(((GH_String)value).Value);
            }
            if (value is GH_Integer)
            {
                return new JValue(((GH_Integer)value).Value);
            }
            if (value is GH_Number)
            {
                return new JValue(((GH_Number)value).Value);
            }
            if (value is AssetGoo)
            {
                return JObject.FromObject((value as AssetGoo).Value);
            }
            if (value is GH_Time)
            {
                return new JValue((value as GH_Time).Value);
            }

            // Plain .NET values that are not wrapped in one of the goo types above also end up
            // here.
            throw new Exception($"Cannot cast object of type '{value.GetType()}' to JSON");
        }
    }
}
