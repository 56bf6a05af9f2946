/*
 * Builds a colour legend from a list of colours, a list of labels and an optional integer type,
 * and outputs it as a LegendGoo. If either list fails to load, the solve stops. Otherwise the
 * legend's own IsValid check decides between setting the output and showing an error message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Quariro;
using Quariro.Net.GH.Types;
using Quariro.Net.Model.Geometry;

namespace Quariro.Net.GH.Quariro.Components.Display;

public class LegendComponent : DisplayComponent
{
  public LegendComponent() : base("Colour Legend", componentDocs) { }

  public override Guid ComponentGuid => new("{91BA5E44-B456-46A5-92D6-6C5181D4A316}");

  public override GH_Exposure Exposure => GH_Exposure.primary;

  protected override System.Drawing.Bitmap Icon => Properties.Resources.LogoIcon;

  /// <summary>
  /// Lists every LegendType member as a line such as '- Name = 0', joined by newlines, for use in
  /// the Type input description.
  /// </summary>
  static string TypeEnumToString =>
    string.Join("\n", Enum.GetValues(typeof(LegendType))
                          .Cast<LegendType>()
                          .Select(v => $"- {v} = {(int)v}"));

  static readonly string componentDocs = $"Create a legend that can be displayed in Caltalor";
  static readonly string inputColorsDoc = $"Colours of the legend";
  static readonly string inputLabelsDoc = $"Labels displayed next to the colours";
  static readonly string inputTypeDoc = $"Optionally define one of the supported types\n{TypeEnumToString}";

  protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
  {
    pManager.AddColourParameter("Colours", "C", inputColorsDoc, GH_ParamAccess.list);
    pManager.AddTextParameter("Labels", "L", inputLabelsDoc, GH_ParamAccess.list);
    // Defaults to 0 when unconnected.
    pManager[pManager.AddIntegerParameter("Type", "T", inputTypeDoc, GH_ParamAccess.item, 0)].Optional = true;
  }

  protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
  {
    pManager.AddParameter(new LegendParam());
  }

  protected override void SolveInstance(IGH_DataAccess DA)
  {
    var colours = new List<System.Drawing.Color>();
    var texts = new List<string>();
    var type = 0;
    {
      if (!DA.GetDataList(0, colours)) return;

      if (!DA.GetDataList(1, texts)) return;

      DA.GetData(2, ref type);
    }

    // The cast takes any integer; for example, 7 becomes (LegendType)7 even if no member has that
    // value.
    var legend = new LegendGoo(new LegendData
    {
      Colors = colours,
      Labels = texts,
      Type = (LegendType)type,
    });
    if (legend.IsValid) {
      DA.SetData(0, legend);
    } else {
      // IsValidWhyNot supplies the reason, and no output is set in this branch.
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, legend.IsValidWhyNot);
    }
  }
}
