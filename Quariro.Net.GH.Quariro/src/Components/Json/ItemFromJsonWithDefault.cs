/*
 * Works like ItemFromJsonComponent but outputs an optional default value instead of an error when
 * the key is absent. IsJsonEntityGoo checks the default before the lookup, so a default of an
 * unaccepted type stops the component with an error even when the key exists. An unplugged default
 * stays null, which passes the check, so a missing key then outputs null.
 */
using Grasshopper.Kernel;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Quariro.Properties;
using Grasshopper.Kernel.Types;
using System;
using Quariro.Net.GH.Types;
using Quariro.Net.Model;
using Newtonsoft.Json.Linq;
using log4net;

namespace Quariro.Net.GH.Quariro.Components.Json
{
    public class ItemFromJsonWithDefault : JsonComponent
    {
        public ItemFromJsonWithDefault() : base("Item From Json With Default", "Get an item from a JSON object")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.primary;
        public override Guid ComponentGuid => new Guid("b7f0c34d-74cb-4fbd-95fd-ef848202dc0d");

        protected override System.Drawing.Bitmap Icon => Resources.JsonGetItem;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new JsonObjectParam(), "Json Object", "JSON", "The object from which to retrieve the value", GH_ParamAccess.item);
            pManager.AddTextParameter("Key", "Key", "The key of which to get the value", GH_ParamAccess.item);
            pManager[pManager.AddGenericParameter("Default", "Default", "Optionally set a default return value if the key does not exist, by default this value is null", GH_ParamAccess.item)].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Result", "Result", "The value at the specified key", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            JSONObjectGoo jo = null;
            GH_String key = null;
            IGH_Goo defaultValue = null;
            if (!DA.GetData(0, ref jo))
            {
                return;
            }
            DA.GetData(1, ref key);
            DA.GetData(2, ref defaultValue);

            if (!IsJsonEntityGoo(defaultValue))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Provided default is not a json entity");
                return;
            }

            // Unlike in ItemFromJsonComponent, the JTokenToObject call is not wrapped in a try
            // block, so an unconvertible token type throws out of SolveInstance.
            if (jo.Value.ContainsKey(key.Value))
            {
                
                var value = jo.Value[key.Value];
                var gooValue = JTokenToObject(value);
                DA.SetData(0, gooValue);
                return;
            }
            // The default goo is passed through exactly as it came in, not converted to or from
            // JSON.
            DA.SetData(0, defaultValue);
            return;
        }

        /// <summary>
        /// Accepts only integer, string, boolean, number, JSON object and JSON array goo, plus null
        /// so that an unplugged Default input is allowed.
        /// </summary>
        public bool IsJsonEntityGoo(object @default)
        {
            return @default is GH_Integer || @default is GH_String || @default is GH_Boolean || @default is GH_Number || @default == null || @default is JSONObjectGoo || @default is JSONArrayGoo;
        }
    }
}
