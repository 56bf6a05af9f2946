/*
 * Supplies Grasshopper's assembly metadata for the plugin: its name, its version read from the
 * executing assembly, its description and its fixed Id, plus the PluginTabs enum that components
 * pass to their base constructor.
 */
using System;
using System.Drawing;
using System.Reflection;
using Grasshopper.Kernel;

namespace Quariro.Net.GH.Quariro
{
    public class PluginInfo: GH_AssemblyInfo
    {
        public static readonly string PluginName = "Caltalor";
        public static readonly string PluginVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        public enum PluginTabs
        {
            Params,
            Files,
            Display,
            JSON,
            Services,
            Test
        }

        public override string Name => PluginName;

        public override System.Drawing.Bitmap Icon => null;

        public override string Description => "www.service.example";

        /// <summary>
        /// Grasshopper identifies the assembly by this Id, so it has to stay constant.
        /// </summary>
        public override Guid Id => new("6F31D952-7167-469F-997A-BD43ED9C04D7");

        public override string AuthorName => "";

        public override string AuthorContact => "";
    }
}
