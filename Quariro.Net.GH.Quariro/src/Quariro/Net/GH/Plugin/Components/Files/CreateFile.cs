/*
 * A Grasshopper component that turns a text input into a File whose bytes depend on a chosen
 * encoding. RegisterInputParams adds a Content text input and an integer Encoding input that
 * defaults to 0. The Encoding input's description and its named-value menu are both generated from
 * the TextFileEncoding members. SolveInstance reads both inputs, and CreateEncodedBytes maps the
 * integer to ASCII, UTF-8 or Base64 decoding. The resulting bytes are wrapped in a File on the
 * single FileParam output.
 */
using Grasshopper.Kernel;
using System.Linq;
using System.Text;
using System;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Quariro;
using Quariro.Net.GH.Quariro.Components;
using Quariro.Net.GH.Quariro.Properties;
using Quariro.Net.Model;
using File = Quariro.Net.Model.File;
using PluginInfo = Quariro.Net.GH.Quariro.PluginInfo;

namespace Quariro.Net.GH.Plugin.Components.Files
{
    public class CreateFile : QuariroComponent
    {
        public CreateFile() : base("Create File", "Creates a new file from a text blob using a provided encoding", PluginInfo.PluginTabs.Files)
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        /// <summary>
        /// Writes one line per enum member in the form "- Name = number". For example, a member X
        /// with value 2 becomes "- X = 2".
        /// </summary>
        private static string EncodingEnumAsString => 
            string.Join("\n", Enum.GetValues(typeof(TextFileEncoding)).Cast<TextFileEncoding>().Select(e => $"- {e} = {(int)e}"));

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddTextParameter(
                "Content",
                "Content",
                "The file data as text",
                GH_ParamAccess.item
            );
            
             pManager.AddIntegerParameter(
                "Encoding",
                 "Encoding",
                 $"The file encoding:\n{EncodingEnumAsString}",
                 GH_ParamAccess.item,
                 0
             );

             // Index 1 is the Encoding input registered just above; the helper needs that
             // parameter to be a Param_Integer.
             AddEnumParamMenu<TextFileEncoding>(pManager, 1);

        }

        protected void AddEnumParamMenu<T>(GH_InputParamManager pManager, int index) where T : Enum
        {
            var enumSelector = pManager.Param(index) as Grasshopper.Kernel.Parameters.Param_Integer;
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                // Convert.ToInt32 gives the member's underlying number, so each menu entry yields
                // the same integer that SolveInstance later casts back to TextFileEncoding.
                enumSelector.AddNamedValue(value.ToString(), System.Convert.ToInt32(value));
            }
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
             pManager.RegisterParam(new FileParam(), GH_ParamAccess.item); 

        }

    
        /// <summary>
        /// An unset or empty input 0 makes no file.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            
            string data = null;
            int encoding = 0;

            // Without Content the method returns before SetData, so the output stays empty. If
            // Encoding cannot be read, it keeps its value of 0.
            if (!DA.GetData(0, ref data)) return;
            DA.GetData(1, ref encoding);

            // Casting an int to an enum does no range check, so a number with no matching member,
            // such as 99, reaches the default branch.
            var output = CreateEncodedBytes(data, (TextFileEncoding)encoding);

            DA.SetData(0, new File
            {
                Data = output
            });

        }

        private byte[] CreateEncodedBytes(string data, TextFileEncoding encoding)
        {
            switch (encoding)
            {
    
                case TextFileEncoding.ASCII:
                    {
                        return Encoding.ASCII.GetBytes(data);
                    }
                case TextFileEncoding.UTF8:
                    {
                        return Encoding.UTF8.GetBytes(data);
                    }
                case TextFileEncoding.Base64:
                {
                    // Base64 decodes rather than encodes: Content must already be Base64 text, and
                    // the file receives the decoded bytes. Text that is not valid Base64 makes
                    // FromBase64String throw a FormatException.
                    return System.Convert.FromBase64String(data);
                }
                default:
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Received invalid encoding {encoding}");
                        // SolveInstance still outputs a File, now holding this empty array, next
                        // to the error message.
                        return new byte[0];
                    }
            }
        }
        
        protected override System.Drawing.Bitmap Icon => Resources.FileCreate;
        
        public override Guid ComponentGuid => new("5565D657-5CCF-4AD4-8949-48FE5BE95904");
    }
}
