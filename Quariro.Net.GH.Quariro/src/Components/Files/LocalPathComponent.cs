/*
 * Grasshopper component that turns a path relative to the saved document's folder into an absolute
 * path, and outputs it only when a file exists there. The folder comes from the document's file
 * path. An unsaved document or a missing file ends the solve with an error and no output.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Quariro.Net.GH.Quariro.Properties;

namespace Quariro.Net.GH.Quariro.Components.Files;

public class LocalPathComponent : QuariroComponent
{
    public LocalPathComponent() :
        base(
            "Local Path",
            "Generate an path from a relative path",
            PluginInfo.PluginTabs.Files
        )
    { }

    protected override Bitmap Icon => Resources.RelPath;

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
        pManager.AddTextParameter(
            "Path", "p", "A local file path relative to the model location",
            GH_ParamAccess.item
        );
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
        pManager.AddTextParameter(
            "Path", "p", "And absolute file path",
            GH_ParamAccess.item
        );
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
        var path = "";

        // With no input the solve stops silently, leaving the output empty.
        if (!DA.GetData<string>(0, ref path)) return;

        // An unsaved document has no file path, so GetDirectoryName yields null and the error
        // branch below runs.
        var modelPath = System.IO.Path.GetDirectoryName(OnPingDocument().FilePath);
        if (modelPath == null)
        {
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Save the document first: the path is relative to its folder");
            return;
        }
        // If the input is already rooted, Path.Combine returns it unchanged, so absolute paths
        // pass straight through; a folder models with input data/a.csv gives models/data/a.csv.
        var absPath = System.IO.Path.Combine(modelPath!, path);

        if (!System.IO.File.Exists(absPath))
        {
            AddRuntimeMessage(
                GH_RuntimeMessageLevel.Error,
                $"Path {absPath} does not exist!"
            );

            return;
        }

        DA.SetData(0, absPath);
    }

    public override Guid ComponentGuid => new("{C13733EF-C240-4B67-8702-04533B778B88}");
    public override GH_Exposure Exposure => GH_Exposure.secondary;
}
