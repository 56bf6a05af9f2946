/*
 * Looks up one key in an input JSON object and outputs its value, converted back into a
 * Grasshopper value by the inherited JTokenToObject. A missing key gives an error and no output,
 * and a token type JTokenToObject cannot convert gives a warning. Without a connected JSON object
 * the component returns before reading the key.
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
    public class ItemFromJsonComponent : JsonComponent
    {
        public ItemFromJsonComponent() : base("Item From Json", "Get an item from a JSON object")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new JsonObjectParam(), "Json Object", "JSON", "The object from which to retrieve the value", GH_ParamAccess.item);
            pManager.AddTextParameter("Key", "Key", "The key of which to get the value", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Result", "Result", "The value at the specified key", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            JSONObjectGoo jo = null;
            string key = null;

            if (!DA.GetData(0, ref jo))
            {
                return;
            }
            DA.GetData(1, ref key);

            // JObject key lookup is exact and case-sensitive, so the key 'name' does not find a
            // property called 'Name'.
            if (!jo.Value.ContainsKey(key))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Key not found");
                return;
            }

            try
            {
                // A JSON null value outputs null, and a nested object comes out as a new JObject
                // built by JTokenToObject rather than the one held by the input.
                DA.SetData(0, JTokenToObject(jo.Value[key]));
            }
            catch (Exception ex)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Invalid item at key: " + ex.Message);
            }
        }

        protected override System.Drawing.Bitmap Icon => Resources.JsonGetItem;
        public override Guid ComponentGuid => new Guid("{28474CF4-5EE4-447E-A603-8C1B0DB0FF85}");
        public override GH_Exposure Exposure => GH_Exposure.primary;

    }
}
