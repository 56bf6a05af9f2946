/*
 * Turns a line, an optional text and a size into an Arrow on the single output. SolveInstance
 * stops with no output when the line is missing. An exception from the Arrow constructor becomes
 * an error message instead of output.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Quariro;
using Quariro.Net.GH.Types;
using Rhino.Geometry;

namespace Quariro.Net.GH.Quariro.Components.Display;

public class ArrowComponent: DisplayComponent
{
  public ArrowComponent() : base("Arrow", componentDocs) { }

  public override Guid ComponentGuid => new("{F848D874-8825-4DD8-924F-1803034A9218}");

  public override GH_Exposure Exposure => GH_Exposure.primary;

  protected override System.Drawing.Bitmap Icon => Properties.Resources.LogoIcon;

  static readonly string componentDocs = $"Create an arrow with a text annotation.";
  static readonly string inputLineDocs = $"Arrow base line";
  static readonly string inputTextDocs = $"Arrow text";
  static readonly string inputSizeDocs = $"Size, affecting the font size and arrow-head cone size ";

  protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
  {
    pManager.AddLineParameter("Line", "L", inputLineDocs, GH_ParamAccess.item);
    pManager[pManager.AddTextParameter("Text", "T", inputTextDocs, GH_ParamAccess.item)].Optional = true;
    // Optional with a default of 1, so an unconnected Size input still yields 1 rather than the
    // local 0 set in SolveInstance.
    pManager[pManager.AddNumberParameter("Size", "S", inputSizeDocs, GH_ParamAccess.item, 1d)].Optional = true;
  }

  protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
  {
    pManager.AddParameter(new ArrowParam());
  }

  protected override void SolveInstance(IGH_DataAccess DA)
  {
    var line = new Line();
    var size = 0d;
    string text = null;
    {
      if (!DA.GetData(0, ref line)) return;

      // The results of these two reads are not checked, so unset text stays null and is passed to
      // Arrow as is.
      DA.GetData(1, ref text);
      DA.GetData(2, ref size);
    }

    try {
      DA.SetData(0, new Arrow(line, size, text));
    } catch (Exception e) {
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
    }
  }
}
