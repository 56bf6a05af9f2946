/*
 * Turns a JSON array into an ordinary Grasshopper list, converting each element with the inherited
 * JTokenToObject.
 */
using Grasshopper.Kernel;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Quariro.Properties;
using Quariro.Net.GH.Types;
using System;
using System.Collections.Generic;

namespace Quariro.Net.GH.Quariro.Components.Json
{
    public class UnpackJsonListComponent : JsonComponent
    {
        public UnpackJsonListComponent() : base("Unpack Json List", "Unpack a Json list so that it can be used as a normal list")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new JsonArrayParam());
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("List", "L", "The unpacked list", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // The new instance is only a placeholder that GetData replaces; with no input the
            // component returns before it is read.
            var jsonArray = new JSONArrayGoo();
            if (!DA.GetData(0, ref jsonArray))
            {
                return;
            }
            var resultList = new List<object>();
            foreach (var item in jsonArray.Value)
            {
                try
                {
                    resultList.Add(JTokenToObject(item));
                }
                catch (Exception ex)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Invalid item at key: " + ex.Message);
                    // A null placeholder keeps the output list the same length and order as the
                    // array. For example, an array of three elements whose middle one cannot be
                    // converted yields the first value, null, then the third value.
                    resultList.Add(null);
                }
            }

            DA.SetDataList(0, resultList);
        }

        protected override System.Drawing.Bitmap Icon => Resources.JsonUnpackList;

        public override Guid ComponentGuid => new Guid("{617F78A1-62FE-475B-98EA-18D29A19B56F}");
        public override GH_Exposure Exposure => GH_Exposure.primary;
    }
}
