/*
 * Packs a list of Grasshopper values into one JSON array, converting each item with the
 * ObjectToJToken helper inherited from JsonComponent. An item that cannot be converted is skipped
 * with a warning. The output array can therefore hold fewer elements than the input list, while
 * the remaining items keep their order.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Newtonsoft.Json.Linq;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Quariro.Properties;
using Quariro.Net.GH.Types;
using System;
using System.Collections.Generic;

namespace Quariro.Net.GH.Quariro.Components.Json
{
    public class BuildJsonListComponent : JsonComponent
    {
        public BuildJsonListComponent() : base("Build Json List", "Build a Json list from list")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Items", "items", "The list of items", GH_ParamAccess.list);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new JsonArrayParam());
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            var items = new List<object>();
            // The return value is ignored, so with no input items the list stays empty and an
            // empty JSON array is still output.
            DA.GetDataList(0, items);

            JArray jArray = new JArray();
            foreach (var item in items)
            {
                try
                {
                    jArray.Add(ObjectToJToken(item));
                }
                catch (Exception ex)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Unable add item to array: " + ex.Message);
                }
            }
            DA.SetData(0, new JSONArrayGoo(jArray));
        }

        protected override System.Drawing.Bitmap Icon => Resources.JsonBuildList;
        public override Guid ComponentGuid => new Guid("{CC47CEF5-1B83-4A47-94CF-C3F81CEEBE30}");
        public override GH_Exposure Exposure => GH_Exposure.primary;
    }
}
