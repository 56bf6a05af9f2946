/*
 * Turns a point, a text and a size into a Tag on the single output. Unlike the arrow and dimension
 * components, text is required here. A missing point or text stops the solve, and an exception
 * from the Tag constructor is shown as an error.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Quariro;
using Quariro.Net.GH.Types;
using Rhino.Geometry;

namespace Quariro.Net.GH.Quariro.Components.Display;

public class TagComponent: DisplayComponent
{
  public TagComponent() : base("Text Tag", componentDocs) { }

  public override Guid ComponentGuid => new("{89535303-0E2E-4AE4-93CA-B8657C499ACF}");

  public override GH_Exposure Exposure => GH_Exposure.primary;

  protected override System.Drawing.Bitmap Icon => Properties.Resources.LogoIcon;

  static readonly string componentDocs = $"Create a text tag.";
  static readonly string inputOriginDocs = $"Text tag base point";
  static readonly string inputTextDocs = $"Text";
  static readonly string inputSizeDocs = $"Size, affecting the font size";

  protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
  {
    pManager.AddPointParameter("Point", "P", inputOriginDocs, GH_ParamAccess.item);
    pManager.AddTextParameter("Text", "T", inputTextDocs, GH_ParamAccess.item);
    // Defaults to 1 when unconnected, which overrides the local 0.
    pManager[pManager.AddNumberParameter("Size", "S", inputSizeDocs, GH_ParamAccess.item, 1d)].Optional = true;
  }

  protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
  {
    pManager.AddParameter(new TextTagParam());
  }

  protected override void SolveInstance(IGH_DataAccess DA)
  {
    var point = new Point3d();
    string text = null;
    var size = 0d;
    {
      if (!DA.GetData(0, ref point)) return;

      // Returning on missing text means that, unlike Arrow and the dimensions, no Tag is built
      // without its text input.
      if (!DA.GetData(1, ref text)) return;

      DA.GetData(2, ref size);
    }

    try {
      // Tag takes text first, then point and size.
      DA.SetData(0, new Tag(text, point, size));
    } catch (Exception e) {
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
    }
  }
}
