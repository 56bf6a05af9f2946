/*
 * Parses text as JSON and outputs the parsed value converted by the inherited JTokenToObject. Any
 * top-level JSON value is accepted, not only objects: '42' outputs an integer and '[1,2]' a JSON
 * array.
 */
using Grasshopper.Kernel;
using Quariro.Net.GH.Quariro.Properties;
using Grasshopper.Kernel.Types;
using Newtonsoft.Json.Linq;
using System;

namespace Quariro.Net.GH.Quariro.Components.Json
{
    public class JsonFromTextComponent : JsonComponent
    {
        public JsonFromTextComponent() : base("Json From Text", "Create a JSON object from text")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Text", "T", "A JSON serialisable string", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Result", "R", "The JSON object representing the text", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_String input = null;
            // With no text connected the component returns without adding a message.
            if (!DA.GetData(0, ref input))
            {
                return;
            }

            try
            {
                var token = JToken.Parse(input.Value);
                DA.SetData(0, JTokenToObject(token));
            }
            catch (Exception)
            {
                // Malformed text and token types JTokenToObject cannot convert both land here with
                // the same message, and nothing is output.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Not a valid JSON serialisable string");
            }
        }

        protected override System.Drawing.Bitmap Icon => Resources.JsonFromText;

        public override Guid ComponentGuid => new Guid("{71c76999-8bd4-46d6-8117-ad5c03834aca}");
        public override GH_Exposure Exposure => GH_Exposure.primary;
    }
}
