/*
 * Adds one key/value property to a JSON object and outputs the result, starting from the
 * Duplicate() of the input object or, with that input unplugged, from a new empty JObject. The
 * value is converted by the inherited ObjectToJToken, so an unplugged Value input is stored as
 * JSON null. The component does nothing until a key arrives.
 */
using System;
using Grasshopper.Kernel;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Quariro.Properties;
using Grasshopper.Kernel.Types;
using Newtonsoft.Json.Linq;
using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Quariro.Components.Json
{
    public class ItemIntoJsonComponent : JsonComponent
    {
        public ItemIntoJsonComponent() : base("Item Into Json", "Append an item to a new or existing JSON object")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager[pManager.AddParameter(new JsonObjectParam())].Optional = true;
            pManager.AddTextParameter("Key", "key", "The key", GH_ParamAccess.item);
            pManager[pManager.AddGenericParameter("Value", "value", "The value to insert", GH_ParamAccess.item)].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new JsonObjectParam(), GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            JSONObjectGoo input = null;
            string key = null;
            object value = null;

            DA.GetData(0, ref input);
            if (!DA.GetData(1, ref key))
            {
                return;
            }
            DA.GetData(2, ref value);

            // Only a connected object is validated; a null input simply means starting from an
            // empty object.
            if (input != null && !input.IsValid)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Invalid Json input object received");
                return;
            }

            var jObject = input == null ? new JObject() : ((input.Duplicate() as JSONObjectGoo).Value);
            JToken jvalue;
            try
            {
                jvalue = ObjectToJToken(value);
            }
            catch (Exception ex)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Unable set item at '{key}': {ex.Message}");
                return;
            }
            // JObject.Add throws if the object already has a property with this name rather than
            // overwriting it, and this call sits outside the try block.
            jObject.Add(new JProperty(key, jvalue));

            DA.SetData(0, new JSONObjectGoo(jObject));
        }

        protected override System.Drawing.Bitmap Icon => Resources.JsonInsertItem;

        public override Guid ComponentGuid => new Guid("{D2663F87-96E1-47C1-B9F2-22C9C4381D43}");
        public override GH_Exposure Exposure => GH_Exposure.primary;
    }
}
