/*
 * Turns an arc, an optional text and a size into a DimensionAngular on the single output. A
 * missing arc stops the solve with no output. An exception from the DimensionAngular constructor
 * is shown as an error instead of output.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Quariro;
using Quariro.Net.GH.Types;
using Rhino.Geometry;

namespace Quariro.Net.GH.Quariro.Components.Display;

public class DimensionAngularComponent: DisplayComponent
{
  public DimensionAngularComponent() : base("Angular Dimension", componentDocs) { }

  public override Guid ComponentGuid => new("{A3D9714C-20A9-427A-87F6-92363CDC9DAE}");

  public override GH_Exposure Exposure => GH_Exposure.primary;

  protected override System.Drawing.Bitmap Icon => Properties.Resources.LogoIcon;

  static readonly string componentDocs = $"Create an angular annotation on an arc.";
  static readonly string inputArcDocs = $"Dimension base arc";
  static readonly string inputTextDocs = $"Dimension text";
  static readonly string inputSizeDocs = $"Dimension size, affecting the font size and arrow-head cone sizes";

  protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
  {
    pManager.AddArcParameter("Arc", "A", inputArcDocs, GH_ParamAccess.item);
    pManager[pManager.AddTextParameter("Text", "T", inputTextDocs, GH_ParamAccess.item)].Optional = true;
    // Defaults to 1 when unconnected, which overrides the local 0 set in SolveInstance.
    pManager[pManager.AddNumberParameter("Size", "S", inputSizeDocs, GH_ParamAccess.item, 1d)].Optional = true;
  }

  protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
  {
    pManager.AddParameter(new DimensionAngularParams());
  }

  protected override void SolveInstance(IGH_DataAccess DA)
  {
    var arc = new Arc();
    var size = 0d;
    string text = null;
    {
      if (!DA.GetData(0, ref arc)) return;

      DA.GetData(1, ref text);
      // The results of these two reads are not checked, so missing text reaches DimensionAngular
      // as null.
      DA.GetData(2, ref size);
    }

    try {
      // Arguments go in arc, size, text order, which differs from the input order.
      DA.SetData(0, new DimensionAngular(arc, size, text));
    } catch (Exception e) {
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
    }
  }
}
