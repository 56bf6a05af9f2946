/*
 * Turns a line, an optional text and a size into a DimensionLine on the single output. A missing
 * line stops the solve with no output. An exception from the DimensionLine constructor is shown as
 * an error instead of output.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Quariro;
using Quariro.Net.GH.Types;
using Rhino.Geometry;

namespace Quariro.Net.GH.Quariro.Components.Display;

public class DimensionComponent: DisplayComponent
{
  public DimensionComponent() : base("Line Dimension", componentDocs) { }

  public override Guid ComponentGuid => new("{D89E4C23-848B-4DCA-B4C2-8E74493F2D47}");

  public override GH_Exposure Exposure => GH_Exposure.primary;

  protected override System.Drawing.Bitmap Icon => Properties.Resources.DimensionLine;

  static readonly string componentDocs = $"Create a distance annotation along a line.";
  static readonly string inputLineDocs = $"Dimension base line";
  static readonly string inputTextDocs = $"Dimension text";
  static readonly string inputSizeDocs = $"Dimension size, affecting the font size and cone size ";

  protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
  {
    pManager.AddLineParameter("Line", "L", inputLineDocs, GH_ParamAccess.item);
    pManager[pManager.AddTextParameter("Text", "T", inputTextDocs, GH_ParamAccess.item)].Optional = true;
    // Defaults to 1 when unconnected, which overrides the local 0 set in SolveInstance.
    pManager[pManager.AddNumberParameter("Size", "S", inputSizeDocs, GH_ParamAccess.item, 1d)].Optional = true;
  }

  protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
  {
    pManager.AddParameter(new DimensionLineParam());
  }

  protected override void SolveInstance(IGH_DataAccess DA)
  {
    var line = new Line();
    string text = null;
    var size = 0d;
    {
      if (!DA.GetData(0, ref line)) return;

      // The results of these two reads are not checked, so missing text reaches DimensionLine as
      // null.
      DA.GetData(1, ref text);
      DA.GetData(2, ref size);
    }

    try {
      // Arguments go in line, size, text order, which differs from the input order.
      DA.SetData(0, new DimensionLine(line, size, text));
    } catch (Exception e) {
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
    }
  }
}
